// Stand-in for the application server: hosts the KBeDeudoWCF service that KBeDeudo calls.
// It has no business logic or database: each answer is computed from what the call brings,
// and the providers' items are kept in memory, in one table that all sessions share.

namespace KBeDeudoServer
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using KBeDeudoBD.ServiceReference;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, IncludeExceptionDetailInFaults = true)]
    public class KBeDeudoWCF : IKBeDeudoWCF
    {
        private static readonly Dictionary<string, List<object>> providers = new Dictionary<string, List<object>>();
        private string usuario;
        private object empresa;

        private void Verificar(string operacion)
        {
            Console.WriteLine(operacion + " (usuario " + usuario + ", empresa " + empresa + ")");
            if (usuario == null)
            {
                throw new FaultException("Sesión no iniciada");
            }
        }

        private static List<object> Items(string ProviderName)
        {
            List<object> items;
            if (!providers.TryGetValue(ProviderName, out items))
            {
                items = new List<object>();
                providers[ProviderName] = items;
            }
            return items;
        }

        public int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            Console.WriteLine("ProgramLogin");
            if (pDataIN == null || pDataIN.Length == 0 || Convert.ToString(pDataIN[0]) == "")
            {
                pDataOUT = new object[0];
                pStError = "Usuario requerido";
                return 1;
            }
            usuario = Convert.ToString(pDataIN[0]);
            pDataOUT = pDataIN;
            pStError = "";
            return 0;
        }

        public int Generic(object[] pDataIN, out object[] pDataOUT)
        {
            Verificar("Generic");
            pDataOUT = pDataIN;
            return pDataIN.Length;
        }

        public DateTime BuscarFechaServidor()
        {
            Verificar("BuscarFechaServidor");
            return DateTime.Now;
        }

        public void ActualizarSalidas(string pStCodProg)
        {
            Verificar("ActualizarSalidas " + pStCodProg);
        }

        public void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT)
        {
            Verificar("BuscarPathProgramaArreglo");
            pDataOUT = pArrPrograma;
        }

        public int GenerarRMT(object[] pDataIN)
        {
            Verificar("GenerarRMT");
            return pDataIN.Length;
        }

        public void AsignaEmpresa(object[] pDataIN)
        {
            Verificar("AsignaEmpresa " + pDataIN[0]);
            empresa = pDataIN[0];
        }

        public int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            Verificar("EjecutarSQL");
            pDataOUT = pDataIN;
            pStError = "";
            return 0;
        }

        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            Verificar("AS_ApplyUpdates " + ProviderName);
            lock (providers)
            {
                Items(ProviderName).Add(Delta);
            }
            ErrorCount = 0;
            return null;
        }

        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData)
        {
            Verificar("AS_GetRecords " + ProviderName);
            List<object> items;
            lock (providers)
            {
                items = Items(ProviderName);
                items = items.GetRange(0, Count < 0 ? items.Count : Math.Min(Count, items.Count));
            }
            RecsOut = items.Count;
            return items.ToArray();
        }

        public object AS_DataRequest(string ProviderName, object[] Data)
        {
            Verificar("AS_DataRequest " + ProviderName);
            return Data;
        }

        public object AS_GetProviderNames()
        {
            Verificar("AS_GetProviderNames");
            lock (providers)
            {
                return string.Join(",", providers.Keys);
            }
        }

        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            Verificar("AS_GetParams " + ProviderName);
            lock (providers)
            {
                return Items(ProviderName).Count;
            }
        }

        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            Verificar("AS_RowRequest " + ProviderName);
            return Row;
        }

        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            Verificar("AS_Execute " + ProviderName);
            OwnerData = CommandText;
        }
    }

    public static class Program
    {
        public static ServiceHost Start(string address)
        {
            ServiceHost host = new ServiceHost(typeof(KBeDeudoWCF));
            ServiceEndpoint endpoint = host.AddServiceEndpoint(typeof(IKBeDeudoWCF), new NetTcpBinding(SecurityMode.None), "net.tcp://" + address + "/KBeDeudoWCF");
            KactusDiscovery.KnownTypesOperationBehavior.Apply(endpoint.Contract);
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            ServiceHost host = Start(args.Length > 0 ? args[0] : "localhost:8523");
            Console.WriteLine("KBeDeudoWCF en " + host.Description.Endpoints[0].Address + "; Enter para terminar");
            Console.ReadLine();
            host.Close();
        }
    }
}
