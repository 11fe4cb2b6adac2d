/*
 * Checks the drop-down nodes by their item names and by the one line of code each builds for a
 * chosen item. Each label test points RSA_PROJECT at a fresh temporary file, writes label lines
 * into it and builds a node whose items are expected to come from that file. Dispose then clears
 * the variable and deletes the file. The result and load tests need no project and compare fixed
 * lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using DSCoreNodesUI;
using ProtoCore.AST.AssociativeAST;
using Xunit;

namespace DynamoSimulation.RSA.UI.Tests
{
    internal static class Node
    {
        public static string[] Names(DSDropDownBase node)
        {
            return node.Items.Select(x => x.Name).ToArray();
        }

        public static string Output(DSDropDownBase node, string name)
        {
            // Array.IndexOf gives -1 for a name that is not listed, and that -1 becomes the
            // selected index.
            node.SelectedIndex = Array.IndexOf(Names(node), name);
            // Single throws unless the node builds exactly one statement.
            return node.BuildOutputAst(new List<AssociativeNode>()).Single().ToString();
        }
    }

    /// <summary>
    /// Every test that sets RSA_PROJECT is in this class, so none runs beside another.
    /// </summary>
    public class LabelDropDownTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file, so the project counts as open with no labels
        /// before a test writes anything.
        /// </summary>
        private readonly string project = Path.GetTempFileName();

        public LabelDropDownTests()
        {
            Environment.SetEnvironmentVariable("RSA_PROJECT", this.project);
        }

        public void Dispose()
        {
            // Clearing the variable means that tests in other classes see no open project.
            Environment.SetEnvironmentVariable("RSA_PROJECT", null);
            File.Delete(this.project);
        }

        [Fact]
        public void SupportsListTheProjectsSupportsSortedWithNoneAndOutputTheChosenName()
        {
            File.WriteAllLines(this.project, new[] { "I_LT_SUPPORT Pinned", "I_LT_SUPPORT Fixed", "I_LT_BAR_SECTION IPE 200" });
            var node = new Support();

            // The two supports come back sorted, with "None" added among them, and the section
            // label is left out.
            Assert.Equal(new[] { "Fixed", "None", "Pinned" }, Node.Names(node));
            // This is the AssignmentNode form "identifier = \"value\";".
            Assert.Equal("Support = \"Pinned\";", Node.Output(node, "Pinned"));
        }

        [Fact]
        public void EachNodeListsOnlyItsOwnKindAndMembersDropCable()
        {
            // The member types include a label named "Cable", which MemberBar is expected to drop.
            File.WriteAllLines(this.project, new[] { "I_LT_BAR_SECTION IPE 200", "I_LT_BAR_RELEASE Pinned end", "I_LT_BAR_OFFSET Top", "I_LT_BAR_CABLE Strand", "I_LT_MEMBER_TYPE Cable", "I_LT_MEMBER_TYPE Beam", "I_LT_MATERIAL S235" });

            Assert.Equal(new[] { "IPE 200" }, Node.Names(new SectionBar()));
            Assert.Equal(new[] { "Pinned end" }, Node.Names(new ReleaseBar()));
            Assert.Equal(new[] { "Top" }, Node.Names(new OffsetBar()));
            Assert.Equal(new[] { "Strand" }, Node.Names(new CableBar()));
            Assert.Equal(new[] { "Beam" }, Node.Names(new MemberBar()));
            Assert.Equal(new[] { "S235" }, Node.Names(new Material()));
        }

        [Fact]
        public void MembersWithoutOrWithSeveralCableEntriesDropEachCable()
        {
            File.WriteAllLines(this.project, new[] { "I_LT_MEMBER_TYPE Beam" });
            Assert.Equal(new[] { "Beam" }, Node.Names(new MemberBar()));

            // Both duplicate "Cable" entries are dropped, not just the first one.
            File.WriteAllLines(this.project, new[] { "I_LT_MEMBER_TYPE Cable", "I_LT_MEMBER_TYPE Beam", "I_LT_MEMBER_TYPE Cable" });
            Assert.Equal(new[] { "Beam" }, Node.Names(new MemberBar()));
        }

        [Fact]
        public void NoOpenProjectThrowsRSA()
        {
            // With the variable unset, File.Exists gets null and returns false, so no project is
            // open.
            Environment.SetEnvironmentVariable("RSA_PROJECT", null);

            Assert.Equal("RSA", Assert.Throws<Exception>(() => new Support()).Message);
        }

        [Fact]
        public void NoLabelsOfTheKindGiveOneBlankItem()
        {
            File.WriteAllLines(this.project, new[] { "I_LT_SUPPORT Fixed" });
            // This project has no section labels, so the list holds just one placeholder item.
            var item = new SectionBar().Items.Single();

            Assert.Equal(string.Empty, item.Name);
            Assert.Null(item.Item);
        }
    }

    public class ResultsDropDownTests
    {
        [Fact]
        public void ForcesListTheComponentsAndOutputTheChosenOne()
        {
            var node = new BarForces();

            Assert.Equal(new[] { "FX", "FY", "FZ", "MX", "MY", "MZ" }, Node.Names(node));
            Assert.Equal("Force = \"MY\";", Node.Output(node, "MY"));
        }

        [Fact]
        public void ReactionsAndUnknownResultTypesListForces()
        {
            // The bar force list is the reference that both reactions and the unknown type 99 must
            // match.
            var forces = new ResultsType().GetResultsTypes((int)ResultType.BarForce);

            Assert.Equal(forces, Node.Names(new NodeReactions()));
            Assert.Equal(forces, new ResultsType().GetResultsTypes(99));
        }
    }

    public class LoadsDropDownTests
    {
        [Fact]
        public void CaseNatureListsTheNaturesAndOutputsTheChosenOne()
        {
            var node = new CaseNature();

            Assert.Equal(new[] { "Dead", "Live", "Snow", "Wind" }, Node.Names(node));
            Assert.Equal("Nature = \"Snow\";", Node.Output(node, "Snow"));
        }

        [Fact]
        public void GetStringTypeServesCombinationNaturesAndFallsBackToCaseTypes()
        {
            Assert.Equal(new[] { "ULS", "SLS" }, new StringType().GetStringType((int)StringTypes.CombinationNature));
            // The unknown type 99 falls back to the load case types.
            Assert.Equal(new[] { "Simple" }, new StringType().GetStringType(99));
        }
    }
}
