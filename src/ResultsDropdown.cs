/*
 * Drop-down nodes for choosing a structural result component, such as a force, displacement or
 * stress name. ResultsType maps a ResultType value to a fixed list. The base constructor takes
 * that list, PopulateItems turns it into sorted items, and BuildOutputAst emits the chosen string
 * on output 0. The bar and node result nodes differ only in the result kind and name they pass in.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DSCoreNodesUI;
using ProtoCore.AST.AssociativeAST;
using Dynamo.Models;
using Dynamo.Utilities;

namespace DynamoSimulation.RSA.UI
{
    public class ResultsDropDown : DSDropDownBase
    {
        private List<string> availableResults = new List<string>();
        private int numberOfAvailableResults;

        public ResultsDropDown(int result, string name) : base(name)
        {
            // The list is stored before PopulateItems, which reads it to build the items.
            availableResults = new ResultsType().GetResultsTypes(result);
            PopulateItems();
        }

        public override void PopulateItems()
        {
            // Clearing first keeps a repeated call from duplicating entries.
            Items.Clear();

            PostPopulateItems();


            // Explicitly set the index 0 item as selected before the item is 
            // overriden by serialized selection element.
            if (this.Items.Count == 0)
            {
                SelectedIndex = 0;
            }
        }
       

        protected void PostPopulateItems()
        {
            try
            {
                
                numberOfAvailableResults = availableResults.Count;

                // With no results, one blank item with a null value fills index 0.
                if (availableResults.Count == 0)
                {
                    this.Items.Add(new DynamoDropDownItem(string.Empty, null));
                    this.SelectedIndex = 0;

                    return;
                }

                foreach (var str in availableResults)
                {
                    // Each result name is both the displayed text and the output value.
                    this.Items.Add(new DynamoDropDownItem(str, str));
                }

                // Sorting orders the names by the current culture, so forces become FX, FY, FZ,
                // MX, MY, MZ and positions differ from the source list for stresses.
                this.Items = this.Items.OrderBy(x => x.Name).ToObservableCollection();
            }
            catch
            {
                throw;
            }
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // The value at the selected index is what reaches the graph, so the selection refers
            // to the sorted order, not the order in ResultsType.
            var stringNode = AstFactory.BuildStringNode(Items[SelectedIndex].Item.ToString());
            var assign = AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), stringNode);

            return new[] { assign };
        }
    }
    #region Bar Results
    [NodeName("Forces")]
    [NodeCategory("Analyze.Structural Analysis.Results.Type.Bars")]
    [NodeDescription("List available type of force results for bars")]
    [IsDesignScriptCompatible]
    public class BarForces : ResultsDropDown
    {
        public BarForces() : base((int)ResultType.BarForce,"Force") { }
    }

    [NodeName("Displacements")]
    [NodeCategory("Analyze.Structural Analysis.Results.Type.Bars")]
    [NodeDescription("List available type of displacements results for bars")]
    [IsDesignScriptCompatible]
    public class BarDisplacements : ResultsDropDown
    {
        /// <summary>
        /// Displacements sort to RX, RY, RZ, UX, UY, UZ, so rotations appear before translations.
        /// </summary>
        public BarDisplacements() : base((int)ResultType.Displacements," Displacement") { }
    }

    [NodeName("Stresses")]
    [NodeCategory("Analyze.Structural Analysis.Results.Type.Bars")]
    [NodeDescription("List available type of stresses results for bars")]
    [IsDesignScriptCompatible]
    public class BarStress : ResultsDropDown
    {
        /// <summary>
        /// ChecksBar maps to the ten stress entries; in an English culture they sort as FXSX,
        /// ShearY, ShearZ, Smax, SmaxMY, SmaxMZ, Smin, SminMY, SminMZ, Torsion.
        /// </summary>
        public BarStress() : base((int)ResultType.ChecksBar,"Stresse") { }
    }
    #endregion
    #region Node Results
    /// <summary>
    /// Shares ResultType.BarForce with the Forces node, so both offer the same six names.
    /// </summary>
    [NodeName("Reactions")]
    [NodeCategory("Analyze.Structural Analysis.Results.Type.Nodes")]
    [NodeDescription("List available type of reactions results for supports")]
    [IsDesignScriptCompatible]
    public class NodeReactions : ResultsDropDown
    {
        /// <summary>
        /// Reactions list the force components.
        /// </summary>
        public NodeReactions() : base((int)ResultType.BarForce,"Reaction") { }
    }
    #endregion

    public class ResultsType
    {
        List<string> Forces = new List<string> { "FX", "FY", "FZ", "MX", "MY", "MZ" };
        List<string> Displacements = new List<string> { "UX", "UY", "UZ", "RX", "RY", "RZ" };
        List<string> Stresses = new List<string> { "FXSX", "Smax", "SmaxMY", "SmaxMZ", "Smin", "SminMY", "SminMZ", "Torsion", "ShearY", "ShearZ" };
        

        /// <summary>
        /// Unrecognised values fall back to the force list, and the stored list itself is returned.
        /// </summary>
        public List<string> GetResultsTypes(int i)
        {
            switch (i)
            {
                case (int)ResultType.BarForce: return Forces;
                case (int)ResultType.Displacements: return Displacements;
                case (int)ResultType.ChecksBar: return Stresses;
                default: return Forces;
            }
        }
        
    }
}
