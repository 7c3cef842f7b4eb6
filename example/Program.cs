// Plays the Delphi program that creates KBeDeudoBD.KBeDeudo as its application server and calls it.

namespace KBeDeudoExample
{
    using System;
    using KBeDeudoBD;

    /// <summary>
    /// Runs a console session against an application server: it logs in, selects a company, calls
    /// each operation once and prints every reply.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The first argument is the server's host:port and the second is the user name, so
            // both can be left out.
            string servidor = args.Length > 0 ? args[0] : "localhost:8523";
            string usuario = args.Length > 1 ? args[1] : "ADMIN";
            object datos;
            string error;
            int recs;
            int errores;
            object owner = null;
            // Params and OwnerData are passed by ref, so the server may replace these values.
            object parametros = DBNull.Value;

            KBeDeudo kbe = new KBeDeudo();
            kbe.Set_Appserver(servidor, "KBeDeudoWCF");
            // A nonzero result means the login was refused, and the process exits with code 1
            // giving the reason from error.
            if (kbe.ProgramLogin(new object[] { usuario }, out datos, out error) != 0)
            {
                Console.WriteLine("Ingreso rechazado: " + error);
                return 1;
            }
            Console.WriteLine("ProgramLogin: " + Texto(datos));
            kbe.AsignaEmpresa(new object[] { "01" });
            Console.WriteLine("AsignaEmpresa: 01");
            Console.WriteLine("BuscarFechaServidor: " + kbe.BuscarFechaServidor());
            Console.WriteLine("Generic: " + kbe.Generic(new object[] { "CONSULTA", 7 }, out datos) + " " + Texto(datos));
            kbe.BuscarPathProgramaArreglo(new object[] { "NM", "NMCONTRA" }, "", "A", usuario, out datos);
            Console.WriteLine("BuscarPathProgramaArreglo: " + Texto(datos));
            Console.WriteLine("GenerarRMT: " + kbe.GenerarRMT(new object[] { "RMT", 2026, 12 }));
            Console.WriteLine("EjecutarSQL: " + kbe.EjecutarSQL(new object[] { "UPDATE NM_CONTR SET EST_CONT = 'A'" }, out datos, out error) + " " + Texto(datos));
            Console.WriteLine("AS_ApplyUpdates: " + Texto(kbe.AS_ApplyUpdates("dspDeudas", new object[] { 1, "Pérez", 1500.5 }, -1, out errores, ref owner)) + ", errores " + errores);
            Console.WriteLine("AS_GetRecords: " + Texto(kbe.AS_GetRecords("dspDeudas", -1, out recs, 0, null, ref parametros, ref owner)) + ", registros " + recs);
            kbe.ActualizarSalidas("NMCONTRA");
            Console.WriteLine("ActualizarSalidas: NMCONTRA");
            // After Dispose the client can no longer reach the server, and further calls throw
            // COMException.
            kbe.Dispose();
            return 0;
        }

        /// <summary>
        /// Formats a reply for printing. Arrays are expanded recursively, so { "NM", { 1, "X" } }
        /// prints as "[NM, [1, X]]". DBNull prints as "DBNull", and any other value goes through
        /// Convert.ToString, so null prints as an empty string.
        /// </summary>
        private static string Texto(object valor)
        {
            object[] arreglo = valor as object[];
            if (arreglo == null)
            {
                return valor is DBNull ? "DBNull" : Convert.ToString(valor);
            }
            return "[" + string.Join(", ", Array.ConvertAll(arreglo, Texto)) + "]";
        }
    }
}
