// Stand-in for the two web services that EVLATEC calls, in one small HTTP program on the address
// given as its argument (the one that the program's config names):
// - the address search: GET /search/address.xml?query=TEXT answers <result> with one <documents>
//   (address_name, x = longitude, y = latitude) for each address of addresses.tsv that holds every
//   word of TEXT;
// - the pricing service: GET /Service.asmx/GetValueOneTon answers <PriceResult> whose first child is
//   the status: OK, with the straight-line Distance in km between the two coordinates and the Price
//   of rates.tsv for the car weight and that distance; BAD_COORDINATE or NO_RATE otherwise. An end
//   whose coordinates are empty takes them from the addresses.tsv row whose address_name equals that
//   end's sent address (strStartAddress1 or strEndAddress1); an address it doesn't hold is BAD_COORDINATE.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace WebServices
{
    static class Program
    {
        static string[][] m_pAddresses;
        static int[] m_pDistanceLimits;
        static Dictionary<string, int[]> m_pRates = new Dictionary<string, int[]>();

        static void Main(string[] args)
        {
            string strFolder = AppDomain.CurrentDomain.BaseDirectory;
            m_pAddresses = Rows(Path.Combine(strFolder, "addresses.tsv")).ToArray();
            foreach (string[] pRow in Rows(Path.Combine(strFolder, "rates.tsv")))
            {
                int[] pNumbers = pRow.Skip(1).Select(int.Parse).ToArray();
                if (pRow[0] == "km")
                {
                    m_pDistanceLimits = pNumbers;
                }
                else
                {
                    m_pRates[pRow[0]] = pNumbers;
                }
            }

            HttpListener pListener = new HttpListener();
            pListener.Prefixes.Add(args[0]);
            pListener.Start();
            Console.WriteLine("Listening on " + args[0]);

            while (true)
            {
                HttpListenerContext pContext = pListener.GetContext();
                try
                {
                    Answer(pContext);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                }
                finally
                {
                    pContext.Response.Close();
                }
            }
        }

        static IEnumerable<string[]> Rows(string strPath)
        {
            return File.ReadAllLines(strPath, Encoding.UTF8).Where(strLine => strLine.Length > 0 && !strLine.StartsWith("#")).Select(strLine => strLine.Split('\t'));
        }

        static void Answer(HttpListenerContext pContext)
        {
            Dictionary<string, string> pQuery = new Dictionary<string, string>();
            foreach (string strPair in pContext.Request.Url.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pParts = strPair.Split(new[] { '=' }, 2);
                pQuery[Uri.UnescapeDataString(pParts[0])] = pParts.Length > 1 ? Uri.UnescapeDataString(pParts[1]) : string.Empty;
            }

            XElement pAnswer;
            switch (pContext.Request.Url.AbsolutePath)
            {
                case "/search/address.xml":
                    pAnswer = Search(pQuery.ContainsKey("query") ? pQuery["query"] : string.Empty);
                    break;

                case "/Service.asmx/GetValueOneTon":
                    pAnswer = Price(pQuery);
                    break;

                default:
                    pContext.Response.StatusCode = 404;
                    return;
            }

            byte[] pBody = new UTF8Encoding(false).GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + pAnswer.ToString(SaveOptions.DisableFormatting));
            pContext.Response.ContentType = "application/xml; charset=utf-8";
            pContext.Response.ContentLength64 = pBody.Length;
            pContext.Response.OutputStream.Write(pBody, 0, pBody.Length);
        }

        static XElement Search(string strText)
        {
            string[] pWords = strText.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return new XElement("result",
                m_pAddresses.Where(pRow => pWords.Length > 0 && pWords.All(strWord => pRow[0].Contains(strWord)))
                    .Select(pRow => new XElement("documents",
                        new XElement("address_name", pRow[0]),
                        new XElement("x", pRow[1]),
                        new XElement("y", pRow[2]))));
        }

        static XElement Price(Dictionary<string, string> pQuery)
        {
            double[] pCoordinates = new double[4];
            string[] pNames = { "strStartLat", "strStartLng", "strEndLat", "strEndLng" };
            string[] pAddressNames = { "strStartAddress1", "strEndAddress1" };
            for (int i = 0; i < pNames.Length; i++)
            {
                string strCoordinate = pQuery.ContainsKey(pNames[i]) ? pQuery[pNames[i]] : string.Empty;
                if (strCoordinate.Length == 0 && pQuery.ContainsKey(pAddressNames[i / 2]))
                {
                    // An end sent without coordinates is placed by its address: latitude is y, longitude x.
                    string[] pRow = m_pAddresses.FirstOrDefault(pAddress => pAddress[0] == pQuery[pAddressNames[i / 2]]);
                    strCoordinate = pRow == null ? string.Empty : pRow[i % 2 == 0 ? 2 : 1];
                }

                if (!double.TryParse(strCoordinate, NumberStyles.Float, CultureInfo.InvariantCulture, out pCoordinates[i]))
                {
                    return new XElement("PriceResult", new XElement("Status", "BAD_COORDINATE"));
                }
            }

            int[] pRate;
            if (!pQuery.ContainsKey("strCarWeight") || !m_pRates.TryGetValue(pQuery["strCarWeight"], out pRate))
            {
                return new XElement("PriceResult", new XElement("Status", "NO_RATE"));
            }

            double dDistance = Math.Round(Kilometres(pCoordinates[0], pCoordinates[1], pCoordinates[2], pCoordinates[3]), 1);
            // The first distance band that holds the distance; past the last band, the last price.
            int nBand = Array.FindIndex(m_pDistanceLimits, nLimit => dDistance <= nLimit);
            return new XElement("PriceResult",
                new XElement("Status", "OK"),
                new XElement("Distance", dDistance.ToString("0.0", CultureInfo.InvariantCulture)),
                new XElement("Price", pRate[nBand < 0 ? pRate.Length - 1 : nBand]));
        }

        // The great-circle distance between two points given in degrees.
        static double Kilometres(double dLat1, double dLng1, double dLat2, double dLng2)
        {
            double dRadians = Math.PI / 180;
            double dHaversine = Math.Pow(Math.Sin((dLat2 - dLat1) * dRadians / 2), 2)
                + Math.Cos(dLat1 * dRadians) * Math.Cos(dLat2 * dRadians) * Math.Pow(Math.Sin((dLng2 - dLng1) * dRadians / 2), 2);
            return 2 * 6371 * Math.Asin(Math.Sqrt(dHaversine));
        }
    }
}
