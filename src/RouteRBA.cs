/*
 * Provides a preset route. Static tables map each mission to an ordered array of record IDs for
 * one run, and defaultRoute groups those tables by run. The constructor gives the base Route a
 * fresh inner dictionary for each run, built from defaultRoute. Route.LoadInput clears and refills
 * those inner dictionaries, so it changes only the instance and never the static tables.
 */
using System.Collections.Generic;
using System.Linq;

namespace PMod.Routes
{
    /// <summary>
    /// A Route whose runs come only from the tables below. For example, Serialize on a new instance
    /// emits the Kintaro block as the header "RUN_KINTARO\tURSA" followed by eleven lines of the
    /// form "\t131\t&lt;name&gt;", one per ID. Each name comes from
    /// PModStrings.GetLocalPropUniqueName.
    /// </summary>
    public class RouteRBA : Route
    {
        /// <summary>
        /// The order inside each array is the order Serialize writes the IDs and LoadInput reads
        /// them back. This is the only table here with ETERNAL1 to ETERNAL3 entries. It has no
        /// MAS2, MAS3 or MAS5 entries. runsUnlockingEternal pairs MAS8 and MTM with RUN_1, and both
        /// missions have lists in this table.
        /// </summary>
        public static readonly Dictionary<DefineEnum.GAMEINFO_MIS, int[]> RUN_1 = new Dictionary<DefineEnum.GAMEINFO_MIS, int[]>{
            {DefineEnum.GAMEINFO_MIS.CANCER, new int[]{ 1300,987,1314,732,480,2,1301,1142,1315,1316,481,387,1159,883,733,1160,482,485,63,64,1212,845,483,891,518,130,697,348,1085,855,398,793,720,1200,1224,414,1232,484,1292,104 }},
            {DefineEnum.GAMEINFO_MIS.CORONA, new int[]{ 92,366,1317,408,458,797,388,389,778,1226,507,508,81,785,526,503,902,26,33,411,367,144,1060,986,124,771,406,800,1342,39,101,641,547,496,546,541,985,267,407,552,660,260,99 }},
            {DefineEnum.GAMEINFO_MIS.CYGNUS, new int[]{ 1215,811,1207,1208,1343}},
            {DefineEnum.GAMEINFO_MIS.ETERNAL1, new int[]{ 823,1696}},
            {DefineEnum.GAMEINFO_MIS.ETERNAL2, new int[]{ 824,1709,1239,127,1335,1240}},
            {DefineEnum.GAMEINFO_MIS.ETERNAL3, new int[]{ 1697}},
            {DefineEnum.GAMEINFO_MIS.GEMINI, new int[]{ 743}},
            {DefineEnum.GAMEINFO_MIS.MAS1, new int[]{ 47,813}},
            {DefineEnum.GAMEINFO_MIS.MAS4, new int[]{ 799,416,417,72,73,69,70,71}},
            {DefineEnum.GAMEINFO_MIS.MAS6, new int[]{ 1253,468,504,1125,1126,1127,1124,788,1133,125,240,1351,1407,1428,595,1216,182,275,1039,901,222,1406,1416,1410,663,297,681,1122,1123,353,683,1121,565,495 }},
            {DefineEnum.GAMEINFO_MIS.MAS7, new int[]{ 1019,122,1084,1016,1363,1247,1248,1249,1250,1279,679,1269,728,573,1091,566,571,285,286,287,1321,531,540,1115,1360,1272,1273,1274,1275,1276,1277,1278,676,677,1150,1209,617,1366,1367,1368,1369,1370,1270 }},
            {DefineEnum.GAMEINFO_MIS.MAS8, new int[]{ 907,819,905,776,804,805,775,858,62,448,936,1223,789,841,842,1340,777,67,91,280,459,4,59,55,1235,1322,955,369,972,221,120,744,1283,1284,184,974,1286,639,371,1402,1243,961,582,583,594,554,579,750,329,331,597,356,1114,188,1305,159,559,560,561,562,1090,1088,152,228,523,231,593,791,935,292,934,163,187,198,199,206,210,242,262,266,268,277,308,319,320,321,338,343,421,424,427,432,466,581,598,632,653,694,898,1070,1079,1081,1083,1086,1087,1092,1099,1100,1102,1112,1113,1116,1119,1285,1339,1345,1352,1353,1354 }},
            {DefineEnum.GAMEINFO_MIS.MAS9, new int[]{ 853,730,729,859,760,759,302,186,119,689,492,731,1359,542,575,1418,1065,567,227,229,349,1268,611,880,832,1281,1177,452,1350,1176,1349,652,913,651,914,1188,1183,618,1430,1393,385,1263 }},
            {DefineEnum.GAMEINFO_MIS.MTM, new int[]{ 1213,761,1358,585,451,753,754,1424,1419,494,471,1032,1423,553,539,1422,1409,521,1138,1377,1378,489,1022,1128,1168,425,429,449,360,701,715,1178,1179,1180,1264,888,1392,1373,1376,899,1375,621,612,310,1134,462,1348,614,615,695,513,624,1362,154,719,1262,1452,847,1181,1261,610,1280,1374,616,1129,704,703,1398,1185,1036,1394,1187,1186,725,1037,881,833,1420,401,377,1167,402,740,1421,1433,1434,1436,1391,1435,1440,1346,1446,376,1384,705,928,1388,629,628,1437,374,375,378,384,423,630,696,706,711,714,717,722,724,726,920,921,923,926,940,941,942,943,1023,1024,1038,1234,1355,1356,1385,1386,1389,1390,1441,1442,1443,1444,1445 }},
            {DefineEnum.GAMEINFO_MIS.NORTH_STAR, new int[]{ 1401}},
            {DefineEnum.GAMEINFO_MIS.PISCES, new int[]{ 473,474,326,1328,506,288,1173,478,477,476,1172,1174,479,1007,128,332,514,164,1196,1197,960,396,570,572,324,916,634,1001,1002,1101,1190,103,1021,1020,475,1043,394,1108,528,1425,1042,1241,181,557,558,588,109,1336,1432,739,1035 }},
            {DefineEnum.GAMEINFO_MIS.VIRGO, new int[]{ 667,666,635,549,502,500,501,31,1109,1105,967,966,569,568,467,601,1408,1236,848,1238,213,600,1404,1403,289,1034,174,1106,584,347,537,534,532,533,1117,322,195,796,337,422,29,953,981,982,984,1233,157,1089,983,1415,1175,223,357,453,707,643,1000,970,877,1166,108,121 }}
        };

        /// <summary>
        /// Covers MAS2, MAS3 and MAS5, which RUN_1 lacks, but has no ETERNAL levels. Most of its
        /// other missions hold one to three IDs. MAS4, which runsUnlockingEternal pairs with RUN_2,
        /// has one of the longest lists.
        /// </summary>
        public static readonly Dictionary<DefineEnum.GAMEINFO_MIS, int[]> RUN_2 = new Dictionary<DefineEnum.GAMEINFO_MIS, int[]>{
            {DefineEnum.GAMEINFO_MIS.CANCER, new int[]{1695}},
            {DefineEnum.GAMEINFO_MIS.CORONA, new int[]{1702}},
            {DefineEnum.GAMEINFO_MIS.CYGNUS, new int[]{1302, 1704}},
            {DefineEnum.GAMEINFO_MIS.GEMINI, new int[]{1707, 1708}},
            {DefineEnum.GAMEINFO_MIS.MAS1, new int[]{419,906,910,878,869,749,1294,1711,1260,1064,420,820,455,918,44,301,42}},
            {DefineEnum.GAMEINFO_MIS.MAS2, new int[]{746,821,178,179,816,814,747,428,1202,807,808,809,1164,1701,5,10,11,23,732,1047,85,49,83,19,115,116,117,756,194,118,782,363,82,1071,911,1072,1258,784,844,545,895,900,1325,1337,867,12,1230,866,110,1066,111}},
            {DefineEnum.GAMEINFO_MIS.MAS3, new int[]{1025,515,815,165,84,516,511,1158,861,1152,850,361,830,909,413,460,786,38,61,65,167,168,169,954,1716,294,896,1199,937,938,939,517}},
            {DefineEnum.GAMEINFO_MIS.MAS4, new int[]{812,748,822,818,870,437,438,439,440,441,442,443,444,113,1140,1460,849,734,43,1332,1162,58,90,8,271,1165,6,102,1045,931,1326,386,1338,835,836,837,846,843,1189,236,876,698,1046,1151,665,668,669,670,671,446,903,544,36,37,1344,197,352,1293,86,989,993,1245,1169,1204,1203,1145,1225,1161,1319,1341,97,1289,1290,1698,96,123,1228}},
            {DefineEnum.GAMEINFO_MIS.MAS5, new int[]{817,806,752,75,76,77,78,79,80,1026,1027,1028,742,140,142,162,60,156,15,25,1153,790,783,1201,404,54,281,763,1210,893,904,897,672,673,456,1214,787,24,403,1103,1104,1198,1295,599,1405,543,522,587,551,1705,32,265,370,189,1411}},
            {DefineEnum.GAMEINFO_MIS.MAS6, new int[]{1715}},
            {DefineEnum.GAMEINFO_MIS.MAS7, new int[]{1717}},
            {DefineEnum.GAMEINFO_MIS.MAS8, new int[]{1703}},
            {DefineEnum.GAMEINFO_MIS.MAS9, new int[]{1699,1040,342}},
            {DefineEnum.GAMEINFO_MIS.MTM, new int[]{1033,1713}},
            {DefineEnum.GAMEINFO_MIS.NORTH_STAR, new int[]{1700}},
            {DefineEnum.GAMEINFO_MIS.PISCES, new int[]{1706}},
            {DefineEnum.GAMEINFO_MIS.VIRGO, new int[]{1710}},
        };

        /// <summary>
        /// One mission with two IDs. Serialized, this table becomes the header "RUN_HOLY\tTAURUS"
        /// followed by two tab-indented ID lines.
        /// </summary>
        public static readonly Dictionary<DefineEnum.GAMEINFO_MIS, int[]> RUN_HOLY = new Dictionary<DefineEnum.GAMEINFO_MIS, int[]>{
            {DefineEnum.GAMEINFO_MIS.TAURUS, new int[]{1426,490}},
        };

        /// <summary>
        /// Also keyed only by TAURUS, the same mission as RUN_HOLY. It stays separate because each
        /// run has its own inner dictionary in the route.
        /// </summary>
        public static readonly Dictionary<DefineEnum.GAMEINFO_MIS, int[]> RUN_UMBRELLA = new Dictionary<DefineEnum.GAMEINFO_MIS, int[]>{
            {DefineEnum.GAMEINFO_MIS.TAURUS, new int[]{470,882}},
        };

        /// <summary>
        /// One mission, URSA, with eleven IDs in the order they are listed.
        /// </summary>
        public static readonly Dictionary<DefineEnum.GAMEINFO_MIS, int[]> RUN_KINTARO = new Dictionary<DefineEnum.GAMEINFO_MIS, int[]>{
            {DefineEnum.GAMEINFO_MIS.URSA, new int[]{ 131,550,933,637,1018,226,426,316,1076,225,1712 }},
        };

        /// <summary>
        /// Holds five runs and leaves out RUN_CUSTOM. These keys set which runs an instance knows
        /// about. GetRunRoute(RUN.RUN_CUSTOM) throws KeyNotFoundException. In LoadInput, a header
        /// naming RUN_CUSTOM throws at the parsed lookup before anything is cleared, so the route
        /// is left unchanged. The outer dictionary refers to the static tables above rather than
        /// copying them. That is why the constructor copies each inner dictionary instead of
        /// passing defaultRoute straight to the base class.
        /// </summary>
        public static readonly Dictionary<RUN, Dictionary<DefineEnum.GAMEINFO_MIS, int[]>> defaultRoute = new Dictionary<RUN, Dictionary<DefineEnum.GAMEINFO_MIS, int[]>>{
            {RUN.RUN_1, RUN_1},
            {RUN.RUN_2, RUN_2},
            {RUN.RUN_KINTARO, RUN_KINTARO},
            {RUN.RUN_HOLY, RUN_HOLY},
            {RUN.RUN_UMBRELLA, RUN_UMBRELLA }
        };

        /// <summary>
        /// The base gets its own copy of each table, so loading input into a RouteRBA leaves the
        /// shared tables, and every later instance, on the preset route.
        /// </summary>
        public RouteRBA() : base(defaultRoute.ToDictionary(pair => pair.Key, pair => new Dictionary<DefineEnum.GAMEINFO_MIS, int[]>(pair.Value))) { }

    }
}
