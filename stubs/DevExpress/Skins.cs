// Stand-in for the DevExpress skins (DevExpress.Skins, DevExpress.UserSkins, DevExpress.LookAndFeel):
// skins are rendering, which this stand-in does not do; it keeps the names that are registered and chosen.
using System.Collections.Generic;

namespace DevExpress.Skins
{
    public class SkinManager
    {
        public static readonly SkinManager Default = new SkinManager();

        public readonly List<string> Skins = new List<string>();
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register()
        {
            if (!DevExpress.Skins.SkinManager.Default.Skins.Contains("Caramel"))
            {
                DevExpress.Skins.SkinManager.Default.Skins.Add("Caramel");
            }
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static readonly UserLookAndFeel Default = new UserLookAndFeel();

        public string SkinName { get; set; }
    }
}
