// Hace la parte de un cliente COM: crea KBeProdeBD.KBeProde, se conecta e ingresa.
// Uso: mono ClienteKBeProde.exe HOST PUERTO USUARIO CLAVE
namespace ClienteKBeProde
{
    using System;
    using KBeProdeBD;

    public static class Program
    {
        public static int Main(string[] args)
        {
            IKBeProde kbeprode = new KBeProde();
            kbeprode.Set_Appserver(args[0], args[1]);

            object datos;
            string error;
            if (kbeprode.ProgramLogin(new object[] { args[2], args[3] }, out datos, out error) == 1)
            {
                Console.WriteLine(error);
                return 1;
            }

            Console.WriteLine("Datos: " + string.Join(";", (object[])datos));
            Console.WriteLine("Fecha del servidor: " + kbeprode.BuscarFechaServidor());
            ((IDisposable)kbeprode).Dispose();
            return 0;
        }
    }
}
