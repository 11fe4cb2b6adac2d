using System.Collections.Generic;

using RobotOM;

namespace DynamoSimulation.RSA
{
    /// <summary>
    /// Reads the labels of the project open in the analysis application.
    /// </summary>
    public static class RSAAttributesUtils
    {
        /// <summary>
        /// The names of all labels of the given IRobotLabelType value, in the application's order,
        /// as a new list that the caller may change. EnsureRSA must have connected first.
        /// </summary>
        public static List<string> GetAllRSALabel(int labelType)
        {
            var names = RSACore.RSAInstance.RobotApp.Project.Structure.Labels.GetAvailableNames((IRobotLabelType)labelType);
            var labels = new List<string>();

            for (int i = 1; i <= names.Count; i++)
            {
                labels.Add(names.Get(i));
            }

            return labels;
        }
    }
}
