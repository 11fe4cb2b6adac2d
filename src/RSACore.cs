using RobotOM;

namespace DynamoSimulation.RSA
{
    /// <summary>
    /// The one connection to the analysis application, made when first needed and kept.
    /// </summary>
    public class RSACore
    {
        public static RSACore RSAInstance { get; } = new RSACore();

        /// <summary>
        /// The application, once EnsureRSA has connected to it.
        /// </summary>
        public RobotApplication RobotApp { get; private set; }

        /// <summary>
        /// Connects to the application on the first call and tells whether a project is open.
        /// </summary>
        public bool EnsureRSA()
        {
            if (this.RobotApp == null)
            {
                this.RobotApp = new RobotApplication();
            }

            return this.RobotApp.Project.IsActive;
        }
    }
}
