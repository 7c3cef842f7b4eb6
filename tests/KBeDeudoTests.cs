/*
 * Each test here drives a real KBeDeudo client against a KBeDeudoServer host that runs in the same
 * process on a free loopback port. Servidor starts that host once, and every test shares it.
 * Conectar then gives each test its own client and, when asked, logs in. Faults raised by the
 * server reach the caller as COMException, and a DBNull sent as data comes back as a one-element
 * array holding an empty string.
 */
namespace KBeDeudoBD.Tests
{
    using System;
    using System.Runtime.InteropServices;
    using Xunit;

    /// <summary>
    /// xUnit builds one Servidor for the whole KBeDeudoTests class and disposes it after the last
    /// test, so all tests share one host and its in-memory provider table.
    /// </summary>
    public class Servidor : IDisposable
    {
        public readonly string Direccion;
        private System.ServiceModel.ServiceHost host;

        public Servidor()
        {
            // Binding to port 0 lets the operating system choose a free port; the listener is
            // stopped straight away so that the host can open that port.
            System.Net.Sockets.TcpListener libre = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            libre.Start();
            Direccion = "localhost:" + ((System.Net.IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            // Start returns only after host.Open, so clients can connect as soon as the fixture
            // exists.
            host = KBeDeudoServer.Program.Start(Direccion);
        }

        public void Dispose()
        {
            host.Close();
        }
    }

    public class KBeDeudoTests : IClassFixture<Servidor>
    {
        private Servidor servidor;

        public KBeDeudoTests(Servidor servidor)
        {
            this.servidor = servidor;
        }

        /// <summary>
        /// Every call makes a new client and so a new server session. With ingresar false the
        /// session has no user, and any call except ProgramLogin fails with "Sesión no iniciada".
        /// </summary>
        private KBeDeudo Conectar(bool ingresar)
        {
            KBeDeudo kbe = new KBeDeudo();
            kbe.Set_Appserver(servidor.Direccion, "KBeDeudoWCF");
            object datos;
            string error;
            if (ingresar)
            {
                Assert.Equal(0, kbe.ProgramLogin(new object[] { "ADMIN", "clave" }, out datos, out error));
            }
            return kbe;
        }

        [Fact]
        public void ProgramLogin_DevuelveLosDatosDelServidor()
        {
            KBeDeudo kbe = Conectar(false);
            object datos;
            string error;

            Assert.Equal(0, kbe.ProgramLogin(new object[] { "ADMIN", "clave" }, out datos, out error));
            Assert.Equal(new object[] { "ADMIN", "clave" }, (object[])datos);
            Assert.Equal("", error);
        }

        [Fact]
        public void ProgramLogin_RechazaUsuarioVacioYDatosQueNoSonArreglo()
        {
            KBeDeudo kbe = Conectar(false);
            object datos;
            string error;

            // An empty user name is answered with code 1 and a message instead of an exception,
            // but a plain string where an array is expected makes the client throw COMException.
            Assert.Equal(1, kbe.ProgramLogin(new object[] { "" }, out datos, out error));
            Assert.Equal("Usuario requerido", error);
            Assert.Throws<COMException>(() => kbe.ProgramLogin("ADMIN", out datos, out error));
        }

        [Fact]
        public void Generic_DevuelveResultadoYDatos_YEnviaDBNullComoVacio()
        {
            KBeDeudo kbe = Conectar(true);
            object datos;

            // The result is the length of the array that was sent, here 2, and the data comes back
            // unchanged.
            Assert.Equal(2, kbe.Generic(new object[] { "CONSULTA", 7 }, out datos));
            Assert.Equal(new object[] { "CONSULTA", 7 }, (object[])datos);
            // DBNull goes out as { "" }, so the server counts 1 element.
            Assert.Equal(1, kbe.Generic(DBNull.Value, out datos));
            Assert.Equal(new object[] { "" }, (object[])datos);
        }

        [Fact]
        public void BuscarFechaServidor_DevuelveLaFechaDelServidor()
        {
            KBeDeudo kbe = Conectar(true);

            // Client and server share this machine's clock, so a one-minute window on either side
            // absorbs the round-trip time.
            Assert.InRange(kbe.BuscarFechaServidor(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void AsignaEmpresaYActualizarSalidas_SinSesionLlegaElErrorDelServidor()
        {
            KBeDeudo kbe = Conectar(false);

            // The server's fault text is carried inside the COMException message.
            Assert.Contains("Sesión no iniciada", Assert.Throws<COMException>(() => kbe.AsignaEmpresa(new object[] { "01" })).Message);
            Assert.Contains("Sesión no iniciada", Assert.Throws<COMException>(() => kbe.ActualizarSalidas("NMCONTRA")).Message);

            kbe = Conectar(true);
            kbe.AsignaEmpresa(new object[] { "01" });
            kbe.ActualizarSalidas("NMCONTRA");
        }

        [Fact]
        public void ProgramaRmtYSql_LlevanArreglosAnidados()
        {
            KBeDeudo kbe = Conectar(true);
            // The inner array checks that nested arrays survive the round trip; GenerarRMT counts
            // only the top-level elements, which gives 2.
            object[] anidado = new object[] { "NM", new object[] { 1, "NMCONTRA" } };
            object datos;
            string error;

            kbe.BuscarPathProgramaArreglo(anidado, "", "A", "ADMIN", out datos);
            Assert.Equal(anidado, (object[])datos);
            Assert.Equal(2, kbe.GenerarRMT(anidado));
            Assert.Equal(0, kbe.EjecutarSQL(anidado, out datos, out error));
            Assert.Equal(anidado, (object[])datos);
            Assert.Equal("", error);
        }

        [Fact]
        public void Proveedores_AplicanYDevuelvenRegistros()
        {
            // No other test in this class writes to dspDeudas, so reading with a count of -1
            // returns exactly the one row applied here; another write to that provider in this
            // fixture would change leidos and registros.
            KBeDeudo kbe = Conectar(true);
            object[] fila = new object[] { 1, "Pérez", 1500.5 };
            object owner = null;
            object parametros = DBNull.Value;
            int errores;
            int registros;

            // The server replies null, and the client reports that as DBNull.Value.
            Assert.Equal(DBNull.Value, kbe.AS_ApplyUpdates("dspDeudas", fila, -1, out errores, ref owner));
            Assert.Equal(0, errores);
            object[] leidos = (object[])kbe.AS_GetRecords("dspDeudas", -1, out registros, 0, null, ref parametros, ref owner);
            Assert.Equal(new object[] { fila }, leidos);
            Assert.Equal(1, registros);

            Assert.Contains("dspDeudas", ((string)kbe.AS_GetProviderNames()).Split(','));
            // The value returned is the number of rows stored for the provider, which is 1 after
            // the apply above.
            Assert.Equal(1, kbe.AS_GetParams("dspDeudas", ref owner));
            Assert.Equal(fila, (object[])kbe.AS_RowRequest("dspDeudas", fila, 0, ref owner));
            kbe.AS_Execute("dspDeudas", "DELETE FROM DEUDAS", ref parametros, ref owner);
            // The stub server puts CommandText into OwnerData, and the ref argument carries it
            // back to owner.
            Assert.Equal("DELETE FROM DEUDAS", owner);
            Assert.Equal(new object[] { "" }, (object[])kbe.AS_DataRequest("dspDeudas", DBNull.Value));
        }

        [Fact]
        public void Dispose_CierraElCanal()
        {
            KBeDeudo kbe = Conectar(true);

            kbe.Dispose();
            // Once Dispose has run, the client cannot call the server, and any call throws
            // COMException.
            Assert.Throws<COMException>(() => kbe.BuscarFechaServidor());
        }
    }
}
