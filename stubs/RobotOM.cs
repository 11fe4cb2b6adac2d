// Stand-in for the structural analysis application's COM object model: only what the project calls.
// Its open project is the text file named by the environment variable RSA_PROJECT, read at each
// call, one label a line: "<IRobotLabelType member> <name>". With RSA_PROJECT unset or naming no
// file, no project is open. It is not the application.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RobotOM
{
    /// <summary>
    /// The kinds of label a project holds.
    /// </summary>
    public enum IRobotLabelType
    {
        I_LT_SUPPORT,
        I_LT_BAR_SECTION,
        I_LT_BAR_RELEASE,
        I_LT_BAR_OFFSET,
        I_LT_BAR_CABLE,
        I_LT_MEMBER_TYPE,
        I_LT_MATERIAL
    }

    /// <summary>
    /// The running application.
    /// </summary>
    public class RobotApplication
    {
        public RobotProject Project { get; } = new RobotProject();
    }

    /// <summary>
    /// The project open in the application.
    /// </summary>
    public class RobotProject
    {
        public bool IsActive
        {
            get { return File.Exists(Environment.GetEnvironmentVariable("RSA_PROJECT")); }
        }

        public RobotStructure Structure { get; } = new RobotStructure();
    }

    /// <summary>
    /// The structure model of the open project.
    /// </summary>
    public class RobotStructure
    {
        public RobotLabelServer Labels { get; } = new RobotLabelServer();
    }

    /// <summary>
    /// The labels defined in the open project.
    /// </summary>
    public class RobotLabelServer
    {
        public RobotNamesArray GetAvailableNames(IRobotLabelType type)
        {
            var names = File.ReadLines(Environment.GetEnvironmentVariable("RSA_PROJECT"))
                .Select(line => line.Split(' ', 2))
                .Where(parts => parts.Length == 2 && parts[0] == type.ToString())
                .Select(parts => parts[1]);

            return new RobotNamesArray(names.ToList());
        }
    }

    /// <summary>
    /// A list of names, counted from 1.
    /// </summary>
    public class RobotNamesArray
    {
        private readonly List<string> names;

        public RobotNamesArray(List<string> names)
        {
            this.names = names;
        }

        public int Count
        {
            get { return this.names.Count; }
        }

        public string Get(int index)
        {
            return this.names[index - 1];
        }
    }
}
