namespace EVLATEC
{
    /// <summary>
    /// The signed-in customer: its company, the officer that orders carry and the user's own name.
    /// </summary>
    public static class User
    {
        public static string CustomerID;
        public static string CompanyName;
        public static string CompanyPhoneNumber;
        public static string CompanyBossName;
        public static string CompanyOfficerName;
        public static string CompanyOfficerPhoneNumber;
        public static string NORVITO_CustomerID;
        public static string NORVITO_SalesMan;
        public static string Name;
    }
}
