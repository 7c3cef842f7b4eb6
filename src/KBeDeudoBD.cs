#pragma warning disable 1591

namespace KBeDeudoBD
{
    using System;
    using System.Runtime.InteropServices;
    using System.Xml.Serialization;
    using Midas;
    using System.Runtime.Remoting;
    


    [ComVisible(true), Guid("C80D36DE-7FB0-4A39-A811-ABE33C9F0BA1")]
    public interface IKBeDeudo
    {
        void Set_Appserver(string pStServidor, string pStServicio);
        int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError);
        int Generic(object pDataIN, out object pDataOUT);
        System.DateTime BuscarFechaServidor();
        void ActualizarSalidas(string pStCodProg);
        void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT);
        int GenerarRMT(object pDataIN);
        void AsignaEmpresa(object pDataIN);
        int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError);
    }

    [ComVisible(true)]
    [Guid("11049077-D214-4979-B3D9-5946AA2A91AD")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("KBeDeudoBD.KBeDeudo")]
    public class KBeDeudo: IKBeDeudo, IAppServer, IDisposable
    {
        private ServiceReference.IKBeDeudoWCF com;
        private object g_data_in;
        private object g_data_out;
        private string g_Txterror;
        private string g_servidor;
        private string g_servicio;
        private string Message = "Su Sesión ha expirado, por favor ingrese nuevamente";

        public KBeDeudo()
        {
        }

        private void InicializaServer()
        {
            Set_Appserver(g_servidor,g_servicio);
            if (ProgramLogin(g_data_in, out g_data_out, out g_Txterror) != 0)
            {
                throw new System.Runtime.InteropServices.COMException(g_Txterror);
            }
        }
        
        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            object Result;

            try
            {
                Result = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (Result == null) return DBNull.Value;
                                
                return Result;
            }
            catch (System.ServiceModel.FaultException soapException)
            {
                throw new System.Runtime.InteropServices.COMException(soapException.Message);
            }
            catch (System.ServiceModel.CommunicationException eCommunication)
            {
                InicializaServer();

                Result = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (Result == null) return DBNull.Value;

                return Result;
            }
            catch (System.TimeoutException eTimeout)
            {
                throw new System.Runtime.InteropServices.COMException(eTimeout.GetType().FullName + Message);
            }
            catch (Exception eSystem)
            {
                throw new System.Runtime.InteropServices.COMException(eSystem.GetType().FullName + eSystem.Message);
            }

        }

        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object Params, ref object OwnerData)
        {
            object[] pParams;
            object Result;

            if (CommandText == null) CommandText = "";            
            if (Params is DBNull) Params = "";
            if (Params is object[] && !(Params is DBNull))
                pParams = (object[])Params;
            else
            {
                pParams = new object[1];
                pParams[0] = Params;
            }

            try
            {
                Result = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref pParams, ref OwnerData);
                Params = "";
                return Result;
            }
            catch (System.ServiceModel.FaultException soapException)
            {
                throw new System.Runtime.InteropServices.COMException(soapException.Message);
            }
            catch (System.ServiceModel.CommunicationException eCommunication)
            {
                InicializaServer();

                Result = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref pParams, ref OwnerData);
                Params = "";
                return Result;
            }
            catch (System.TimeoutException eTimeout)
            {
                throw new System.Runtime.InteropServices.COMException(eTimeout.GetType().FullName + Message);
            }
            catch (Exception eSystem)
            {
                throw new System.Runtime.InteropServices.COMException(eSystem.GetType().FullName + eSystem.Message);
            }

        }

        public object AS_DataRequest(string ProviderName, object Data)
        {   
            object[] pData = null;

            try
            {
                if (!(Data is DBNull))
                    pData =  (object[])Data;
                else
                {
                    pData = new object[1];
                    pData[0] = "";
                }

                return com.AS_DataRequest(ProviderName, pData);
            }
            catch (System.ServiceModel.FaultException soapException)
            {
                throw new System.Runtime.InteropServices.COMException(soapException.Message);
            }
            catch (System.ServiceModel.CommunicationException eCommunication)
            {
                InicializaServer();
                return com.AS_DataRequest(ProviderName, pData);
            }
            catch (System.TimeoutException eTimeout)
            {
                throw new System.Runtime.InteropServices.COMException(eTimeout.GetType().FullName + Message);
            }
            catch (Exception eSystem)
            {
                throw new System.Runtime.InteropServices.COMException(eSystem.GetType().FullName + eSystem.Message);
            }

        }

        public object AS_GetProviderNames()
        {
            try
            {
                return com.AS_GetProviderNames();
            }
            catch (System.ServiceModel.FaultException soapException)
            {
                throw new System.Runtime.InteropServices.COMException(soapException.Message);
            }
            catch (System.ServiceModel.CommunicationException eCommunication)
            {
                InicializaServer();
                return com.AS_GetProviderNames();
            }
            catch (System.TimeoutException eTimeout)
            {
                throw new System.Runtime.InteropServices.COMException(eTimeout.GetType().FullName + Message);
            }
            catch (Exception eSystem)
            {
                throw new System.Runtime.InteropServices.COMException(eSystem.GetType().FullName + eSystem.Message);
            }
        }

        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            try
            {
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException soapException)
            {
                throw new System.Runtime.InteropServices.COMException(soapException.Message);
            }
            catch (System.ServiceModel.CommunicationException eCommunication)
            {
                InicializaServer();
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.TimeoutException eTimeout)
            {
                throw new System.Runtime.InteropServices.COMException(eTimeout.GetType().FullName + Message);
            }
            catch (Exception eSystem)
            {
                throw new System.Runtime.InteropServices.COMException(eSystem.GetType().FullName + eSystem.Message);
            }
        }

        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            try
            {
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException soapException)
            {
                throw new System.Runtime.InteropServices.COMException(soapException.Message);
            }
            catch (System.ServiceModel.CommunicationException eCommunication)
            {
                InicializaServer();
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (System.TimeoutException eTimeout)
            {
                throw new System.Runtime.InteropServices.COMException(eTimeout.GetType().FullName + Message);
            }
            catch (Exception eSystem)
            {
                throw new System.Runtime.InteropServices.COMException(eSystem.GetType().FullName + eSystem.Message);
            }
        }

        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            try
            {
                com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException soapException)
            {
                throw new System.Runtime.InteropServices.COMException(soapException.Message);
            }
            catch (System.ServiceModel.CommunicationException eCommunication)
            {
                InicializaServer();
                com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
            }
            catch (System.TimeoutException eTimeout)
            {
                throw new System.Runtime.InteropServices.COMException(eTimeout.GetType().FullName + Message);
            }
            catch (Exception eSystem)
            {
                throw new System.Runtime.InteropServices.COMException(eSystem.GetType().FullName + eSystem.Message);
            }
        }

        public void Set_Appserver(string pStServidor, string pStServicio)
        {            
            g_servidor = pStServidor;
            g_servicio = pStServicio;
            com = (new KactusDiscovery.ServiceWrapper<KBeDeudoBD.ServiceReference.IKBeDeudoWCF>(pStServidor, pStServicio)).Channel;
        }


        public int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError)
        {
            try
            {
                g_data_in = p_data_in;
                object[] pDataOUT1;
                int result = this.com.ProgramLogin((object[])p_data_in, out pDataOUT1, out p_txtError);
                p_data_out = pDataOUT1;
                return result;
            }
            catch (System.ServiceModel.FaultException soapException)
            {
                throw new System.Runtime.InteropServices.COMException(soapException.Message);
            }
            catch (System.ServiceModel.CommunicationException eCommunication)
            {
                if (((System.ServiceModel.IClientChannel) this.com).State != System.ServiceModel.CommunicationState.Opened)
                    throw new System.Runtime.InteropServices.COMException(eCommunication.Message);
                else
                {
                    throw new System.Runtime.InteropServices.COMException(eCommunication.Message);
                }
            }
            catch (System.TimeoutException eTimeout)
            {
                throw new System.Runtime.InteropServices.COMException(eTimeout.Message);
            }
            catch (System.Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
        }


        public int Generic(object pDataIN, out object pDataOUT)
        {
            object[] pDataIN1 = null;
            object[] pDataOUT1;
            int result; 
            try
            {
                if (pDataIN is DBNull)
                {
                    pDataIN1 = new object[1];
                    pDataIN1[0] = "";
                }
                else
                    pDataIN1 = (object[])pDataIN;

                result = this.com.Generic(pDataIN1, out pDataOUT1);
                pDataOUT = pDataOUT1;
                return result;
            }
            catch (System.ServiceModel.FaultException soapException)
            {
                throw new System.Runtime.InteropServices.COMException(soapException.Message);
            }
            catch (System.ServiceModel.CommunicationException eCommunication)
            {
                InicializaServer();
                result = this.com.Generic(pDataIN1, out pDataOUT1);
                pDataOUT = pDataOUT1;
                return result;
            }
            catch (System.TimeoutException eTimeout)
            {
                throw new System.Runtime.InteropServices.COMException(eTimeout.GetType().FullName + Message);
            }
            catch (System.Exception eSystem)
            {
                throw new System.Runtime.InteropServices.COMException(eSystem.GetType().FullName + eSystem.Message);
            }

        }

        public System.DateTime BuscarFechaServidor()
        {
            try
            {
                return com.BuscarFechaServidor();
            }
            catch (System.ServiceModel.FaultException soapException)
            {
                throw new System.Runtime.InteropServices.COMException(soapException.Message);
            }
            catch (System.ServiceModel.CommunicationException eCommunication)
            {
                InicializaServer();
                return com.BuscarFechaServidor();
            }
            catch (System.TimeoutException eTimeout)
            {
                throw new System.Runtime.InteropServices.COMException(eTimeout.GetType().FullName + Message);
            }
            catch (Exception eSystem)
            {
                throw new System.Runtime.InteropServices.COMException(eSystem.GetType().FullName + eSystem.Message);
            }
        }

        public void ActualizarSalidas(string pStCodProg)
        {
            try
            {
                com.ActualizarSalidas(pStCodProg);
            }
            catch (System.ServiceModel.FaultException soapException)
            {
                throw new System.Runtime.InteropServices.COMException(soapException.Message);
            }
            catch (System.ServiceModel.CommunicationException eCommunication)
            {
                InicializaServer();
                com.ActualizarSalidas(pStCodProg);
            }
            catch (System.TimeoutException eTimeout)
            {
                throw new System.Runtime.InteropServices.COMException(eTimeout.GetType().FullName + Message);
            }
            catch (Exception eSystem)
            {
                throw new System.Runtime.InteropServices.COMException(eSystem.GetType().FullName + eSystem.Message);
            }
        }

        public void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT)
        {
            object[] pDataOUT1;

            try
            {
                com.BuscarPathProgramaArreglo((object[])pArrPrograma, pStParams, pStTipUsua, pStCodUsua, out pDataOUT1);
                pDataOUT = pDataOUT1;
            }
            catch (System.ServiceModel.FaultException soapException)
            {
                throw new System.Runtime.InteropServices.COMException(soapException.Message);
            }
            catch (System.ServiceModel.CommunicationException eCommunication)
            {
                InicializaServer();
                com.BuscarPathProgramaArreglo((object[])pArrPrograma, pStParams, pStTipUsua, pStCodUsua, out pDataOUT1);
                pDataOUT = pDataOUT1;
            }
            catch (System.TimeoutException eTimeout)
            {
                throw new System.Runtime.InteropServices.COMException(eTimeout.GetType().FullName + Message);
            }
            catch (Exception eSystem)
            {
                throw new System.Runtime.InteropServices.COMException(eSystem.GetType().FullName + eSystem.Message);
            }
        }

        public int GenerarRMT(object pDataIN)
        {
            try
            {
                return com.GenerarRMT((object[])pDataIN);
            }
            catch (System.ServiceModel.FaultException soapException)
            {
                throw new System.Runtime.InteropServices.COMException(soapException.Message);
            }
            catch (System.ServiceModel.CommunicationException eCommunication)
            {
                InicializaServer();
                return com.GenerarRMT((object[])pDataIN);
            }
            catch (System.TimeoutException eTimeout)
            {
                throw new System.Runtime.InteropServices.COMException(eTimeout.GetType().FullName + Message);
            }
            catch (Exception eSystem)
            {
                throw new System.Runtime.InteropServices.COMException(eSystem.GetType().FullName + eSystem.Message);
            }
        }

        public void AsignaEmpresa(object pDataIN)
        {
            try
            {
                com.AsignaEmpresa((object[])pDataIN);
            }
            catch (System.ServiceModel.FaultException soapException)
            {
                throw new System.Runtime.InteropServices.COMException(soapException.Message);
            }
            catch (System.ServiceModel.CommunicationException eCommunication)
            {
                InicializaServer();
                com.AsignaEmpresa((object[])pDataIN);
            }
            catch (System.TimeoutException eTimeout)
            {
                throw new System.Runtime.InteropServices.COMException(eTimeout.GetType().FullName + Message);
            }
            catch (Exception eSystem)
            {
                throw new System.Runtime.InteropServices.COMException(eSystem.GetType().FullName + eSystem.Message);
            }
        }

        public int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError)
        {
            object[] pDataOUT1;
            int result;

            try
            {
                result = com.EjecutarSQL((object[])pDataIN, out pDataOUT1, out pStError);
                pDataOUT = pDataOUT1;
                return result;
            }
            catch (System.ServiceModel.FaultException soapException)
            {
                throw new System.Runtime.InteropServices.COMException(soapException.Message);
            }
            catch (System.ServiceModel.CommunicationException eCommunication)
            {
                InicializaServer();
                result = com.EjecutarSQL((object[])pDataIN, out pDataOUT1, out pStError);
                pDataOUT = pDataOUT1;
                return result;
            }
            catch (System.TimeoutException eTimeout)
            {
                throw new System.Runtime.InteropServices.COMException(eTimeout.GetType().FullName + Message);
            }
            catch (Exception eSystem)
            {
                throw new System.Runtime.InteropServices.COMException(eSystem.GetType().FullName + eSystem.Message);
            }
        }

        private void OnChannelFaulted(object sender, EventArgs e)
        {
        }

        public void Dispose()
        {            
            if (com != null)
            {
                if (((System.ServiceModel.IClientChannel)com).State == System.ServiceModel.CommunicationState.Faulted)
                {
                    ((System.ServiceModel.IClientChannel)com).Abort();
                }
                else
                {
                    ((System.ServiceModel.ICommunicationObject)com).Close();
                }
            }
        }
    }


}

namespace KBeDeudoBD.ServiceReference
{
    /// <summary>
    /// ServiceReference.IKBeDeudoWCF
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kactus", ConfigurationName="ServiceReference.IKBeDeudoWCF", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IKBeDeudoWCF
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKBeDeudoWCF/AS_ApplyUpdates", ReplyAction="http://kactus/IKBeDeudoWCF/AS_ApplyUpdatesResponse")]
        [System.ServiceModel.ServiceKnownType(typeof(object[]))]        
        object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKBeDeudoWCF/AS_GetRecords", ReplyAction="http://kactus/IKBeDeudoWCF/AS_GetRecordsResponse")]
        [System.ServiceModel.ServiceKnownType(typeof(object[]))]        
        object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKBeDeudoWCF/AS_DataRequest", ReplyAction="http://kactus/IKBeDeudoWCF/AS_DataRequestResponse")]
        [System.ServiceModel.ServiceKnownType(typeof(object[]))]        
        object AS_DataRequest(string ProviderName, object[] Data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKBeDeudoWCF/AS_GetProviderNames", ReplyAction="http://kactus/IKBeDeudoWCF/AS_GetProviderNamesResponse")]        
        object AS_GetProviderNames();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKBeDeudoWCF/AS_GetParams", ReplyAction="http://kactus/IKBeDeudoWCF/AS_GetParamsResponse")]
        [System.ServiceModel.ServiceKnownType(typeof(object[]))]        
        object AS_GetParams(string ProviderName, ref object OwnerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKBeDeudoWCF/AS_RowRequest", ReplyAction="http://kactus/IKBeDeudoWCF/AS_RowRequestResponse")]
        [System.ServiceModel.ServiceKnownType(typeof(object[]))]        
        object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKBeDeudoWCF/AS_Execute", ReplyAction="http://kactus/IKBeDeudoWCF/AS_ExecuteResponse")]
        [System.ServiceModel.ServiceKnownType(typeof(object[]))]        
        void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKBeDeudoWCF/ProgramLogin", ReplyAction="http://kactus/IKBeDeudoWCF/ProgramLoginResponse")]
        [System.ServiceModel.ServiceKnownType(typeof(object[]))]        
        int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKBeDeudoWCF/Generic", ReplyAction="http://kactus/IKBeDeudoWCF/GenericResponse")]
        [System.ServiceModel.ServiceKnownType(typeof(object[]))]        
        int Generic(object[] pDataIN, out object[] pDataOUT);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKBeDeudoWCF/BuscarFechaServidor", ReplyAction="http://kactus/IKBeDeudoWCF/BuscarFechaServidorResponse")]
        System.DateTime BuscarFechaServidor();

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKBeDeudoWCF/ActualizarSalidas", ReplyAction="http://kactus/IKBeDeudoWCF/ActualizarSalidasResponse")]
        void ActualizarSalidas(string pStCodProg);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKBeDeudoWCF/BuscarPathProgramaArreglo", ReplyAction="http://kactus/IKBeDeudoWCF/BuscarPathProgramaArregloResponse")]
        [System.ServiceModel.ServiceKnownType(typeof(object[]))]        
        void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKBeDeudoWCF/GenerarRMT", ReplyAction="http://kactus/IKBeDeudoWCF/GenerarRMTResponse")]
        [System.ServiceModel.ServiceKnownType(typeof(object[]))]        
        int GenerarRMT(object[] pDataIN);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKBeDeudoWCF/AsignaEmpresa", ReplyAction="http://kactus/IKBeDeudoWCF/AsignaEmpresaResponse")]
        [System.ServiceModel.ServiceKnownType(typeof(object[]))]        
        void AsignaEmpresa(object[] pDataIN);

        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKBeDeudoWCF/EjecutarSQL", ReplyAction="http://kactus/IKBeDeudoWCF/EjecutarSQLResponse")]
        [System.ServiceModel.ServiceKnownType(typeof(object[]))]        
        int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError);
    }
}

#pragma warning restore 1591
