/*
 * Drop-down nodes for load case attributes whose choices come from fixed string lists instead of
 * an external model. StringType maps a StringTypes value to its list. The base constructor takes
 * that list and fills and sorts the items, and BuildOutputAst emits the chosen string on output 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DSCoreNodesUI;
using ProtoCore.AST.AssociativeAST;
using Dynamo.Models;
using Dynamo.Utilities;
using DynamoSimulation.RSA;

namespace DynamoSimulation.RSA.UI
{
    public class LoadsDropDown : DSDropDownBase
    {
        private List<string> availableNames = new List<string>();
        private int numberOfAvailableNames;

        protected LoadsDropDown(int stringType, string name) : base(name)
        {
            // The list has to be in place before PopulateItems, which only reads availableNames
            // and does not fetch it again.
            availableNames = new StringType().GetStringType(stringType);
            PopulateItems();
        }

        public override void PopulateItems()
        {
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

                numberOfAvailableNames = availableNames.Count;

                // An empty list would yield one blank item with a null value at index 0.
                if (numberOfAvailableNames == 0)
                {
                    this.Items.Add(new DynamoDropDownItem(string.Empty, null));
                    this.SelectedIndex = 0;

                    return;
                }

                foreach (var name in availableNames)
                {
                    this.Items.Add(new DynamoDropDownItem(name, name));
                }

                // Sorting by name reorders the natures: Dead, Live, Wind, Snow become Dead, Live,
                // Snow, Wind.
                this.Items = this.Items.OrderBy(x => x.Name).ToObservableCollection();
            }
            catch
            {
                throw;
            }
        }

        public override IEnumerable<AssociativeNode> BuildOutputAst(List<AssociativeNode> inputAstNodes)
        {
            // Writes the selected value as a string literal to output 0.
            var stringNode = AstFactory.BuildStringNode(Items[SelectedIndex].Item.ToString());
            var assign = AstFactory.BuildAssignment(GetAstIdentifierForOutputIndex(0), stringNode);

            return new[] { assign };
        }
    }
    #region Group Loads
    [NodeName("Case Type")]
    [NodeCategory("Analyze.Structural Analysis.Loads.Attributes.LoadCase.Type")]
    [NodeDescription("List available type of load cases")]
    [IsDesignScriptCompatible]
    public class CaseType : LoadsDropDown
    {
        /// <summary>
        /// Type resolves to the single entry "Simple", so this node offers exactly one choice.
        /// </summary>
        public CaseType() : base((int)StringTypes.LoadCaseType, "Type") { }
    }


    [NodeName("Case Nature")]
    [NodeCategory("Analyze.Structural Analysis.Loads.Attributes.LoadCase.Nature")]
    [NodeDescription("List available type of load cases nature")]
    [IsDesignScriptCompatible]
    public class CaseNature : LoadsDropDown
    {
        public CaseNature() : base((int)StringTypes.LoadCaseNature,"Nature") { }
    }

    public class StringType
    {
        private List<string> CaseTypes = new List<string> { "Simple" };
        private List<string> CaseNatures = new List<string> { "Dead", "Live", "Wind", "Snow" };
        private List<string> CombinationNatures = new List<string> { "ULS", "SLS" };

        /// <summary>
        /// Returns the stored list itself, not a copy; any unrecognised value falls back to the
        /// case type list.
        /// </summary>
        public List<string> GetStringType(int i)
        {
            switch (i)
            {
                case (int)StringTypes.LoadCaseType: return CaseTypes;
                case (int)StringTypes.LoadCaseNature: return CaseNatures;
                case (int)StringTypes.CombinationNature: return CombinationNatures;
                default: return CaseTypes;
            }
        }
    }
    #endregion
}
