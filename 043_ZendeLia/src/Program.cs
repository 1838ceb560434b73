using System.ServiceProcess;

namespace ZendeLia
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the service.
        /// </summary>
        static void Main()
        {
            ServiceBase.Run(new Operator10Agent());
        }
    }
}
