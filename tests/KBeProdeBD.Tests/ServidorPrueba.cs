namespace KBeProdeBD.Tests
{
    using System;
    using System.ServiceModel;
    using Xunit;

    /// <summary>
    /// Abre el servidor sustituto en un puerto de localhost para cada prueba de la clase; cada
    /// clase usa su propio puerto para poder correr junto a las demas.
    /// </summary>
    public abstract class ServidorPrueba : IDisposable
    {
        /// <summary>
        /// Mono lee la configuracion de WCF sin sincronizar al crear el primer host o canal; las
        /// clases que corren a la vez los crean de a uno.
        /// </summary>
        static readonly object cerrojo = new object();

        readonly int puerto;
        ServiceHost host;

        protected ServidorPrueba(int puerto)
        {
            this.puerto = puerto;
            lock (cerrojo)
            {
                host = KBeProdeWCF.Program.Abrir(puerto);
            }
        }

        /// <summary>
        /// Un KBeProde conectado al servidor, sin ingresar.
        /// </summary>
        protected KBeProde Nuevo()
        {
            KBeProde kbeprode = new KBeProde();
            lock (cerrojo)
            {
                kbeprode.Set_Appserver("localhost", puerto.ToString());
            }
            return kbeprode;
        }

        /// <summary>
        /// Un KBeProde conectado e ingresado con ProgramLogin.
        /// </summary>
        protected KBeProde Conectar()
        {
            KBeProde kbeprode = Nuevo();
            object datos;
            string error;
            Assert.Equal(0, kbeprode.ProgramLogin(new object[] { "usuario", "clave" }, out datos, out error));
            return kbeprode;
        }

        /// <summary>
        /// Cierra el host y abre otro en el mismo puerto: las sesiones abiertas se pierden.
        /// </summary>
        protected void Reiniciar()
        {
            host.Abort();
            lock (cerrojo)
            {
                host = KBeProdeWCF.Program.Abrir(puerto);
            }
        }

        public void Dispose()
        {
            host.Abort();
        }
    }
}
