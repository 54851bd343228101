/*
 * xUnit tests that check the preset route tables from RouteRBA, the text Serialize exports, and
 * LoadInput reading that text back into a route. The export is a header line "run<TAB>level"
 * followed by one "<TAB>id<TAB>name" line per id, joined by "\n" with no trailing newline. Names
 * come from the shared PropNames table, which export tests write before serializing.
 */
using System;
using System.Collections.Generic;
using PMod.Routes;
using Xunit;

// The prop table stand-in is shared static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PMod.Tests
{
    /// <summary>
    /// A route over dictionaries of its own, so that LoadInput leaves the preset tables alone.
    /// </summary>
    internal static class OwnRoute
    {
        /// <summary>
        /// Each call builds fresh dictionaries, so a test that loads into the result cannot change
        /// the preset tables or another test's route.
        /// </summary>
        public static Route Make()
        {
            return new Route(new Dictionary<RUN, Dictionary<DefineEnum.GAMEINFO_MIS, int[]>>{
                {RUN.RUN_1, new Dictionary<DefineEnum.GAMEINFO_MIS, int[]>{
                    {DefineEnum.GAMEINFO_MIS.MAS1, new int[]{ 47, 813 }},
                    {DefineEnum.GAMEINFO_MIS.CANCER, new int[]{ 1300 }}
                }},
                {RUN.RUN_2, new Dictionary<DefineEnum.GAMEINFO_MIS, int[]>{
                    {DefineEnum.GAMEINFO_MIS.MAS2, new int[]{ 746 }}
                }}
            });
        }
    }

    public class PresetRouteTests
    {
        [Fact]
        public void RunRouteGivesLevelIdsInListedOrder()
        {
            // Array equality compares element by element, so these checks also pin the order of
            // the ids.
            Assert.Equal(new int[]{ 47, 813 }, new RouteRBA().GetRunRoute(RUN.RUN_1)[DefineEnum.GAMEINFO_MIS.MAS1]);
            Assert.Equal(new int[]{ 1426, 490 }, new RouteRBA().GetRunRoute(RUN.RUN_HOLY)[DefineEnum.GAMEINFO_MIS.TAURUS]);
        }

        [Fact]
        public void EachEternalUnlockingLevelIsInTheNamedRunsRoute()
        {
            RouteRBA route = new RouteRBA();
            Assert.NotEmpty(route.runsUnlockingEternal);
            foreach (KeyValuePair<DefineEnum.GAMEINFO_MIS, RUN> pair in route.runsUnlockingEternal)
            {
                // The lookup would throw if the run had no table or the level were absent, so this
                // checks presence as well as non-emptiness.
                Assert.NotEmpty(route.GetRunRoute(pair.Value)[pair.Key]);
            }
        }

        [Fact]
        public void CustomRunHasNoTable()
        {
            Assert.Throws<KeyNotFoundException>(() => new RouteRBA().GetRunRoute(RUN.RUN_CUSTOM));
        }
    }

    public class ExportTests
    {
        [Fact]
        public void SerializeWritesHeadersAndIdLinesWithPropNames()
        {
            PropNames.UniqueNames[47] = "Cow";
            // With 813 absent, GetLocalPropUniqueName gives an empty string, so that id's line
            // ends in a tab with nothing after it.
            PropNames.UniqueNames.Remove(813);
            PropNames.UniqueNames[1300] = "Rose";
            PropNames.UniqueNames[746] = "Cake";
            Assert.Equal(
                "RUN_1\tMAS1\n\t47\tCow\n\t813\t\nRUN_1\tCANCER\n\t1300\tRose\nRUN_2\tMAS2\n\t746\tCake",
                OwnRoute.Make().Serialize());
        }
    }

    public class ImportTests
    {
        [Fact]
        public void ExportedTextLoadsBackToTheSameRoute()
        {
            PropNames.UniqueNames[813] = "Pencil";
            // The VIRGO entry and the empty RUN_2 table let the test show that loading replaces
            // the old contents instead of merging into them.
            Route target = new Route(new Dictionary<RUN, Dictionary<DefineEnum.GAMEINFO_MIS, int[]>>{
                {RUN.RUN_1, new Dictionary<DefineEnum.GAMEINFO_MIS, int[]>{
                    {DefineEnum.GAMEINFO_MIS.VIRGO, new int[]{ 1 }}
                }},
                {RUN.RUN_2, new Dictionary<DefineEnum.GAMEINFO_MIS, int[]>()}
            });
            string text = OwnRoute.Make().Serialize();
            target.LoadInput(text);
            Assert.Equal(new int[]{ 47, 813 }, target.GetRunRoute(RUN.RUN_1)[DefineEnum.GAMEINFO_MIS.MAS1]);
            Assert.False(target.GetRunRoute(RUN.RUN_1).ContainsKey(DefineEnum.GAMEINFO_MIS.VIRGO));
            Assert.Equal(text, target.Serialize());
        }

        [Fact]
        public void MissingRunsAndLevelsAreEmptyAndRepeatedHeaderOverwrites()
        {
            Route route = OwnRoute.Make();
            // The second MAS3 header replaces ids 7 and 8 with 9, and the name "x" after an id is
            // not checked against the table.
            route.LoadInput("RUN_1\tMAS3\n\t7\tx\n\t8\t\nRUN_1\tMAS3\n\t9\t");
            Assert.Equal(new DefineEnum.GAMEINFO_MIS[]{ DefineEnum.GAMEINFO_MIS.MAS3 }, route.GetRunRoute(RUN.RUN_1).Keys);
            Assert.Equal(new int[]{ 9 }, route.GetRunRoute(RUN.RUN_1)[DefineEnum.GAMEINFO_MIS.MAS3]);
            // RUN_2 is not named in the text, so it ends up with an empty table and its MAS2 entry
            // is gone.
            Assert.Empty(route.GetRunRoute(RUN.RUN_2));
        }

        [Theory]
        [InlineData("RUN_1\tMAS1\n\t47\t\n")]
        [InlineData("RUN_3\tMAS1\n\t47\t")]
        public void BlankLineOrUnknownRunNameThrowsAndKeepsTheRoute(string input)
        {
            Route route = OwnRoute.Make();
            string before = route.Serialize();
            Assert.Throws<ArgumentException>(() => route.LoadInput(input));
            // Matching the text before and after shows that a failed load leaves the route as it
            // was.
            Assert.Equal(before, route.Serialize());
        }
    }
}
