namespace KBeProdeBD.Tests
{
    using System.ServiceModel;
    using Xunit;

    public class ProgramLoginTests
    {
        const int Puerto = 18011;

        [Fact]
        public void ProgramLogin_DevuelveLosDatosOElErrorDelServidor()
        {
            ServiceHost host = KBeProdeWCF.Program.Abrir(Puerto);
            try
            {
                KBeProde kbeprode = new KBeProde();
                kbeprode.Set_Appserver("localhost", Puerto.ToString());
                object datos;
                string error;

                Assert.Equal(0, kbeprode.ProgramLogin(new object[] { "usuario", "clave" }, out datos, out error));
                Assert.Equal(new object[] { "usuario", "clave" }, (object[])datos);

                Assert.Equal(1, kbeprode.ProgramLogin(new object[] { "", "clave" }, out datos, out error));
                Assert.Equal("Usuario requerido", error);
                kbeprode.Dispose();
            }
            finally
            {
                host.Abort();
            }
        }
    }
}
