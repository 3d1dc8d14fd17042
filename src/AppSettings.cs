/*
 * Holds process-wide settings that a static constructor fills once, before any member is first
 * used, from string and integer resource reads, environment folders and the running assembly's
 * version. The constructor builds per-user, roaming and all-users folder paths from CompanyName
 * and PRODUCT_DIR, so those two must be read before any path is built. It then sets the concurrent
 * download count through SetDownloaderCount and passes company, title and icon values to setter
 * calls. GetLicenseTypes returns a fresh list of menu items, each filled by CreateLicenseType from
 * resource ids.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media;

namespace App
{
    public static class AppSettings
    {
        internal static string Unique;

        internal static int DownloaderCount;

        internal static string listUrl;

        internal static string listNextUrl;

        internal static string videoIdKey;

        internal static string youtubeUrl;

        internal static int DefaultConnectionLimit;

        internal static int GLOBAL_RETRY_LIMIT;

        internal static int TIME_INTERVAL_QUEQUE_MANAGER_SCAN;

        internal static DateTime installDate;

        internal static DateTime internetDate;

        internal static int DaysSinceInstall;

        internal static int daysFree;

        internal static string ServerDateURL;

        internal static int ServerDateTimeOut;

        internal static bool lookJs;

        internal static string UserName;

        internal static string Version;

        internal static string strLicenseFile;

        internal static string pk;

        internal static string eccpk;

        internal static int productID;

        internal static string CompanyName;

        internal static string xmlFileUrl;

        internal static string setupFileName;

        internal static string PRODUCT_DIR;

        internal static string productName;

        internal static string LocalUserPath;

        internal static string UserPath;

        internal static string CommonPath;

        internal static string FfmpegPath;

        internal static string LegacyLicenseDir;

        internal static string licenseFilePath;

        internal static string UserVideoFilePath;

        internal static string LOGIN_SAVE_FILE;

        internal static string CommonKeyFilePath;

        static AppSettings()
        {
            // This first value lasts only until SetDownloaderCount runs near the end of this
            // constructor and overwrites it.
            DownloaderCount = ResourceData.ReadInt32(1932);
            listUrl = StringResources.ReadString(9163);
            listNextUrl = StringResources.ReadString(9230);
            videoIdKey = StringResources.ReadString(9267);
            youtubeUrl = StringResources.ReadString(9284);
            DefaultConnectionLimit = ResourceData.ReadInt32(1936);
            GLOBAL_RETRY_LIMIT = ResourceData.ReadInt32(1940);
            TIME_INTERVAL_QUEQUE_MANAGER_SCAN = ResourceData.ReadInt32(1944);
            // Both dates start from the same call, which is made twice.
            installDate = Holder001.Invoke();
            internetDate = Holder001.Invoke();
            DaysSinceInstall = ResourceData.ReadInt32(1948);
            daysFree = ResourceData.ReadInt32(1952);
            ServerDateURL = StringResources.ReadString(9339);
            ServerDateTimeOut = ResourceData.ReadInt32(1956);
            // Any nonzero integer counts as true; only zero gives false.
            lookJs = ResourceData.ReadInt32(1960) != 0;
            UserName = StringResources.ReadString(9416);
            // The version text comes from the running assembly's name information through a chain
            // of getter calls, evaluated from the innermost call outward.
            Version = VersionText.InvokeOn(VersionGetter.Invoke(AssemblyNameGetter.InvokeOn(AssemblySource.Invoke())));
            strLicenseFile = StringResources.ReadString(9451);
            pk = StringResources.ReadString(9512);
            eccpk = StringResources.ReadString(11158);
            productID = ResourceData.ReadInt32(1964);
            CompanyName = StringResources.ReadString(11263);
            xmlFileUrl = StringResources.ReadString(11286);
            setupFileName = StringResources.ReadString(11367);
            PRODUCT_DIR = StringResources.ReadString(11432);
            productName = StringResources.ReadString(11485);

            // Parts are joined with literal backslashes rather than Path.Combine, giving Windows
            // separators. For example, a local folder of C:\Users\a\AppData\Local yields that
            // folder, a backslash, CompanyName, a backslash and PRODUCT_DIR. Nothing here creates
            // the folders on disk.
            string[] folders = {Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "\\", CompanyName, "\\", PRODUCT_DIR};
            LocalUserPath = string.Concat(folders);
            string[] userPaths = {Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "\\", CompanyName, "\\", PRODUCT_DIR};
            UserPath = string.Concat(userPaths);

            // CommonPath must exist before LegacyLicenseDir, licenseFilePath and
            // CommonKeyFilePath, because all three are derived from it below.
            string[] allUserPaths = {Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "\\",
				CompanyName, "\\",
			    PRODUCT_DIR};
            CommonPath = string.Concat(allUserPaths);

            // Unlike the other shared paths, this one sits directly under the all-users data
            // folder rather than under CommonPath.
            FfmpegPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), StringResources.ReadString(11547));
            LegacyLicenseDir = CommonPath;
            // strLicenseFile is read earlier in this constructor so that it is already set when
            // this path is joined.
            licenseFilePath = string.Concat(CommonPath, "\\", strLicenseFile);

            // The video file path lives under the roaming UserPath, not the local one.
            UserVideoFilePath = Path.Combine(UserPath, StringResources.ReadString(11578));

            LOGIN_SAVE_FILE = StringResources.ReadString(11593);
            CommonKeyFilePath = Path.Combine(CommonPath, StringResources.ReadString(11610));

            // This runs after all resource reads, so its result replaces the count read at the top
            // of this constructor.
            SetDownloaderCount();

            // The icon geometry is parsed from a resource string before it is passed on. Any
            // exception thrown in this constructor surfaces as a TypeInitializationException on
            // first access to AppSettings.
            IconPathSetter.Invoke(GeometryParser.Invoke(StringResources.ReadString(11635)));
            CompanySetter.Invoke(StringResources.ReadString(12627));
            CompanyUrlSetter.Invoke(StringResources.ReadString(12678));
            CompanyFaqUrlSetter.Invoke(StringResources.ReadString(12711));
            TitleSetter.Invoke(StringResources.ReadString(12734));
            ShortTitleSetter.Invoke(StringResources.ReadString(12779));
        }

        /// <summary>
        /// Chooses how many downloads run at the same time.
        /// </summary>
        internal static void SetDownloaderCount()
        {
            // Picks one of three counts by where n falls: at or below the lower threshold, above
            // the upper threshold, or in between. For example, with thresholds of 30 and 70, an n
            // of 30 takes the first count, 71 the second and 50 the third.
            int n = RandomSource.Invoke();
            if (n <= ResourceData.ReadInt32(1812))
            {
                DownloaderCount = ResourceData.ReadInt32(1816);
                return;
            }
            // This test is reached only when the first one fails. If the lower threshold is not
            // below the upper one, the first branch wins on any overlap and the middle band is
            // empty.
            if (n > ResourceData.ReadInt32(1820))
            {
                DownloaderCount = ResourceData.ReadInt32(1824);
                return;
            }
            DownloaderCount = ResourceData.ReadInt32(1828);
        }

		public static string Company { get; set; }
		public static string CompanyUrl { get; set; }
		public static string CompanyFaqUrl { get; set; }
		public static string Title { get; set; }
		public static string ShortTitle { get; set; }
		public static Geometry IconPath { get; set; }

        /// <summary>
        /// Each call returns a new list, so a caller can change it without affecting other callers.
        /// Items keep the order in which they are added, in six runs that each share a group id.
        /// The first run and the last two also share one category id, and every row has its own
        /// number id.
        /// </summary>
        internal static List<MenuItem> GetLicenseTypes()
        {
            List<MenuItem> licenseTypes = new List<MenuItem>();
            licenseTypes.Add(CreateLicenseType(7987, 8028, 1832, 8065, 8072));
            licenseTypes.Add(CreateLicenseType(8090, 8028, 1836, 8065, 8113));
            licenseTypes.Add(CreateLicenseType(8124, 8028, 1840, 8065, 8145));
            licenseTypes.Add(CreateLicenseType(8154, 8028, 1844, 8065, 8175));

            licenseTypes.Add(CreateLicenseType(8184, 8241, 1848, 8278, 8285));
            licenseTypes.Add(CreateLicenseType(8298, 8241, 1852, 8278, 8355));
            licenseTypes.Add(CreateLicenseType(8368, 8241, 1856, 8278, 8421));
            licenseTypes.Add(CreateLicenseType(8434, 8241, 1860, 8278, 8485));
            licenseTypes.Add(CreateLicenseType(8496, 8241, 1864, 8278, 8549));

            licenseTypes.Add(CreateLicenseType(8556, 8599, 1868, 8620, 8072));
            licenseTypes.Add(CreateLicenseType(8629, 8599, 1872, 8620, 8113));
            licenseTypes.Add(CreateLicenseType(8654, 8599, 1876, 8620, 8145));
            licenseTypes.Add(CreateLicenseType(8677, 8599, 1880, 8620, 8700));
            licenseTypes.Add(CreateLicenseType(8709, 8599, 1884, 8620, 8175));

            licenseTypes.Add(CreateLicenseType(8732, 8773, 1888, 8810, 8072));
            licenseTypes.Add(CreateLicenseType(8817, 8773, 1892, 8810, 8838));
            licenseTypes.Add(CreateLicenseType(8847, 8773, 1896, 8810, 8868));

            licenseTypes.Add(CreateLicenseType(8877, 8918, 1900, 8065, 8072));
            licenseTypes.Add(CreateLicenseType(8961, 8918, 1904, 8065, 8113));
            licenseTypes.Add(CreateLicenseType(8984, 8918, 1908, 8065, 8145));
            licenseTypes.Add(CreateLicenseType(9005, 8918, 1912, 8065, 8175));

            licenseTypes.Add(CreateLicenseType(9026, 9067, 1916, 8065, 8072));
            licenseTypes.Add(CreateLicenseType(9098, 9067, 1920, 8065, 8113));
            licenseTypes.Add(CreateLicenseType(9121, 9067, 1924, 8065, 8145));
            licenseTypes.Add(CreateLicenseType(9142, 9067, 1928, 8065, 8175));
            return licenseTypes;
        }

        /// <summary>
        /// Fills a new item with four strings and one integer, each read by the id passed in, plus
        /// a currency string read from a fixed id that every item shares.
        /// </summary>
        private static MenuItem CreateLicenseType(int nameId, int groupId, int numberId, int categoryId, int periodId)
        {
            MenuItem item = new MenuItem();
            MenuItemNameSetter.InvokeOn(item, StringResources.ReadString(nameId));
            MenuItemGroupSetter.InvokeOn(item, StringResources.ReadString(groupId));
            MenuItemNumberSetter.InvokeOn(item, ResourceData.ReadInt32(numberId));
            MenuItemCategorySetter.InvokeOn(item, StringResources.ReadString(categoryId));
            MenuItemPeriodSetter.InvokeOn(item, StringResources.ReadString(periodId));
            MenuItemCurrencySetter.InvokeOn(item, StringResources.ReadString(8081));
            return item;
        }
    }
}
