// Sustituto del servidor de aplicaciones de KBeProdeBD: el real es otro programa, con la logica de
// negocio y la base de datos, y no se reconstruye aqui. Este abre el contrato IKBeProdeWCF por
// net.tcp para que KBeProde tenga con quien hablar.
namespace KBeProdeWCF
{
    using System;
    using System.ServiceModel;
    using System.Threading;
    using KBeProdeBD.ServiceReference;

    public static class Program
    {
        /// <summary>
        /// Abre el servicio en net.tcp://localhost:puerto/IKBeProdeWCF y devuelve su host.
        /// </summary>
        public static ServiceHost Abrir(int puerto)
        {
            ServiceHost host = new ServiceHost(typeof(ServicioKBeProde));
            host.AddServiceEndpoint(typeof(IKBeProdeWCF), new NetTcpBinding(SecurityMode.None),
                "net.tcp://localhost:" + puerto + "/IKBeProdeWCF");
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            int puerto = args.Length > 0 ? int.Parse(args[0]) : 8010;
            Console.WriteLine("Escuchando en " + Abrir(puerto).Description.Endpoints[0].Address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
