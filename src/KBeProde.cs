/*
 * Exposes a COM class whose public service methods forward each call to a WCF session channel held
 * in com. It converts COM-style arguments (DBNull, single values, untyped objects) into the object
 * arrays the service contract expects, and turns service errors into COMExceptions. Set_Appserver
 * must run first, since it creates the channel and stores the two values used to rebuild it;
 * ProgramLogin then records its input so the login can be replayed. On a CommunicationException,
 * and for some methods on a TimeoutException, the call goes through InicializaServer, which
 * rebuilds the channel and logs in again from those stored fields, and is then retried once; other
 * methods fail at once or return a status code. FaultException is caught first in every method and
 * is never retried, and Dispose closes or aborts the current channel.
 */
namespace KBeProdeBD
{
    using System;
    using System.Runtime.InteropServices;
    using Midas;
    using System.Resources;
    using System.ServiceModel;
    using System.ServiceModel.Configuration;
    using System.ServiceModel.Channels;
    using System.Security.Principal;

    /// <summary>
    /// AutoDual exposes the class's public members to COM as a dual interface alongside IKBeProde,
    /// and the ProgId is the name COM clients use to create it.
    /// </summary>
    [Guid("DF4C73E9-71D7-4942-8D0B-FFF42F68605B"), ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true), ProgId("KBeProdeBD.KBeProde")]
    public class KBeProde : KBeProdeBD.IKBeProde,IAppServer , System.IDisposable
	{
        /// <summary>
        /// Proxy for the session channel. It is null until Set_Appserver runs, so a forwarding call
        /// made before that fails with a NullReferenceException inside its try block, and the
        /// general handler wraps that as a COMException.
        /// </summary>
        KBeProdeBD.ServiceReference.IKBeProdeWCF com;
        /// <summary>
        /// Text placed after the exception type name in the COMException raised for timeouts that
        /// are not retried, and for most communication failures that are not retried, in place of
        /// the exception's own message.
        /// </summary>
        string Message = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";
	    /// <summary>
	    /// Last login input, saved by ProgramLogin and replayed by InicializaServer; it is only as
	    /// current as the most recent ProgramLogin call, whatever its outcome.
	    /// </summary>
	    object g_data_in;
		/// <summary>
		/// Output of the login replayed by InicializaServer; nothing in the shown class reads it
		/// afterwards.
		/// </summary>
		object g_data_out;
        /// <summary>
        /// Error text from the replayed login, which InicializaServer uses as the message of the
        /// COMException it throws when that login returns 1.
        /// </summary>
        string g_Txterror;
        /// <summary>
        /// The two values last given to Set_Appserver, kept so InicializaServer can rebuild the
        /// same channel without the caller supplying them again.
        /// </summary>
        string g_valueA ;
        string g_valueB ;

        /// <summary>
        /// Leaves com null; no forwarding method works until Set_Appserver has created the channel.
        /// </summary>
        public KBeProde()
		{
		}

     
        ///<summary>
        /// Actualiza el Cliente Dataset
        ///</summary>
        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            try
            {
                object VarValidDatos;
                VarValidDatos = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                // A null result becomes DBNull.Value, which COM interop hands to the caller as a
                // null VARIANT rather than an empty one.
                if (VarValidDatos == null)
                {
                    return System.DBNull.Value;
                }
                else
                {
                    return VarValidDatos;
                }

            }
            catch (System.ServiceModel.FaultException faultEx)
            {
                // Server faults are reported without a retry. FaultException derives from
                // CommunicationException, so this clause has to come before the retry clause
                // below, or faults would be retried too.
                throw new System.Runtime.InteropServices.COMException(faultEx.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Reinicializo el Server
                InicializaServer();

                // Vuelvo a mandar la transaccion
                object VarValidDatos;
                // Retried once after the rebuild and re-login. An exception from this second call
                // is not handled by the sibling catch clauses, so it reaches the caller without
                // the COMException wrapping.
                VarValidDatos = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (VarValidDatos == null)
                {
                    return System.DBNull.Value;
                }
                else
                {
                    return VarValidDatos;
                }

            }
            catch (System.TimeoutException)
            {
                // Reinicializo el Server
                InicializaServer();

                // Vuelvo a mandar la transaccion
                object VarValidDatos;
                // Timeouts take the same rebuild-and-retry path here, unlike most methods, which
                // only report them.
                VarValidDatos = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (VarValidDatos == null)
                {
                    return System.DBNull.Value;
                }
                else
                {
                    return VarValidDatos;
                }
            }

            
            catch (Exception Ex)
            {
                // The message is the full type name joined directly to the exception text with no
                // separator, e.g. System.NullReferenceException followed at once by its text when
                // com is still null.
                throw new System.Runtime.InteropServices.COMException(Ex.GetType().FullName + Ex.Message);
            }
        }

        ///<summary>
        /// Retorno de dataset con parametros de entrada
        ///</summary>
        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object Params, ref object OwnerData)
        {
            // A null command text is sent as an empty string.
            if (CommandText == null)
            {
                CommandText = "";
            }

            // DBNull from COM becomes an empty string, which the next step wraps, so the service
            // receives the one-element array {""}.
            if (Params is System.DBNull)
            {
                Params = "";
            }

            // Condicion para array de dos o mas posiciones
            object[] Arrparametros;
            // The contract takes an object[] by ref, so an array is passed through as is and any
            // other value, null included, is wrapped in a one-element array; e.g. Params = 7 is
            // sent as {7}.
            if (Params is object[] && !(Params is System.DBNull))
            {
                Arrparametros = (object[])Params;
            }
            else
            {
                Arrparametros = new object[1];
                Arrparametros[0] = Params;
            }

            try
            {
                object VarRetDatos;
                // The service may rewrite both the array and OwnerData through ref; OwnerData goes
                // back to the caller, but the rewritten array does not.
                VarRetDatos = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref Arrparametros, ref OwnerData);
                // On success the caller's Params always comes back as an empty string, whatever
                // the service put in the array.
                Params = "";
                return VarRetDatos;
            }
            catch (FaultException faEx)
            {
                throw new System.Runtime.InteropServices.COMException(faEx.Message);
            }
            catch (CommunicationException)
            {
                // Reinicializo el server
                InicializaServer();

                // Vuelvo a mandar la transaccion
                object VarRetDatos;
                // Same single retry as in AS_ApplyUpdates, reusing the already normalised array
                // and command text.
                VarRetDatos = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref Arrparametros, ref OwnerData);
                Params = "";
                return VarRetDatos;
            }
            catch (TimeoutException)
            {
                // Reinicializo el server
                InicializaServer();

                // Vuelvo a mandar la transaccion
                object VarRetDatos;
                VarRetDatos = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref Arrparametros, ref OwnerData);
                Params = "";
                return VarRetDatos;
            }
            catch (Exception exGen)
            {
                throw new System.Runtime.InteropServices.COMException(exGen.GetType().FullName + exGen.Message);
            }
        }

        ///<summary>
        /// Retorna los datos del basedato, estan con keywords de transecciones
        ///</summary>
        public object AS_DataRequest(string ProviderName, object Data)
        {

            // Condicion para array de dos o mas posiciones
            object[] ArrDataRequest;
            // DBNull is sent as {""}; any other value must already be an object[]. The cast runs
            // before the try, so a scalar raises an InvalidCastException that is not turned into a
            // COMException.
            if (!(Data is System.DBNull))
            {
                ArrDataRequest = (object[])Data;
            }
            else
            {
                ArrDataRequest = new object[1];
                ArrDataRequest[0] = "";
            }
            try
            {

                return com.AS_DataRequest(ProviderName, ArrDataRequest);
            }
            catch (System.ServiceModel.FaultException faultEx)
            {
                throw new System.Runtime.InteropServices.COMException(faultEx.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Reinicializo el server
                InicializaServer();

                // Vuelvo a mandar la transaccion
                return com.AS_DataRequest(ProviderName, ArrDataRequest);
            }
            catch (System.TimeoutException tEx)
            {
                // Timeouts are not retried here, unlike communication failures.
                throw new System.Runtime.InteropServices.COMException(tEx.GetType().FullName + Message);
            }
            catch (Exception Ex)
            {
                throw new System.Runtime.InteropServices.COMException(Ex.GetType().FullName + Ex.Message);
            }

        }

        ///<summary>
        /// Obtiene los proveedores de datos
        ///</summary>
        public object AS_GetProviderNames()
        {
            try
            {
                return com.AS_GetProviderNames();
            }
            catch (System.ServiceModel.FaultException faultEx)
            {
                throw new System.Runtime.InteropServices.COMException(faultEx.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Reinicializo el server
                InicializaServer();

                // Retried once after the re-login; no argument needs rebuilding because the call
                // takes none.
                return com.AS_GetProviderNames();
            }
            catch (System.TimeoutException tEx)
            {
                throw new System.Runtime.InteropServices.COMException(tEx.GetType().FullName + Message);
            }
            catch (Exception Ex)
            {
                throw new System.Runtime.InteropServices.COMException(Ex.GetType().FullName + Ex.Message);
            }
        }

        ///<summary>
        /// Obtiene los parametros del proveedor de datos
        ///</summary>
        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {

            try
            {
             
                // OwnerData round-trips through the service by ref, so on success the caller sees
                // the service's value for it.
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException faultEx)
            {
                throw new System.Runtime.InteropServices.COMException(faultEx.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Reinicializo el server
                InicializaServer();

                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.TimeoutException tEx)
            {
                throw new System.Runtime.InteropServices.COMException(tEx.GetType().FullName + Message);
            }
            catch (Exception Ex)
            {
                throw new System.Runtime.InteropServices.COMException(Ex.GetType().FullName + Ex.Message);
            }
        }

        ///<summary>
        /// Retorna un valor en base al select -> SQL
        ///</summary>
        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {

            try
            {

                // Row and OwnerData are forwarded without the DBNull or array normalisation that
                // AS_GetRecords and AS_DataRequest apply.
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException faultEx)
            {
                throw new System.Runtime.InteropServices.COMException(faultEx.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Reinicializo el server
                InicializaServer();

                // Vuelvo a mandar la transaccion
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (System.TimeoutException tEx)
            {
                throw new System.Runtime.InteropServices.COMException(tEx.GetType().FullName + Message);
            }
            catch (Exception Ex)
            {
                throw new System.Runtime.InteropServices.COMException(Ex.GetType().FullName + Ex.Message);
            }
        }

        ///<summary>
        /// Ejecuta una transaccion EJ: obsc_..., Exec Insert_...
        ///</summary>
        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {

            try
            {
                // The only AS_ member with no retry at all: communication failures and timeouts
                // both surface at once as COMExceptions.
                com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException faultEx)
            {
                throw new System.Runtime.InteropServices.COMException(faultEx.Message);
            }
            catch (System.ServiceModel.CommunicationException cEx)
            {
                // This keeps the communication exception's own message, not Message.
                throw new System.Runtime.InteropServices.COMException(cEx.Message);
            }
            catch (System.TimeoutException tEx)
            {
                throw new System.Runtime.InteropServices.COMException(tEx.GetType().FullName + Message);
            }
            catch (Exception Ex)
            {
                throw new System.Runtime.InteropServices.COMException(Ex.GetType().FullName + Ex.Message);
            }

        }


        /// <summary>
        /// Rebuilds the channel with the stored endpoint values and logs in again with the stored
        /// input. Login result 1 means failure, also after a communication failure or timeout, and
        /// becomes a COMException.
        /// </summary>
        void InicializaServer()
        {
            // Vuelvo a llamar al set_appserver
            Set_Appserver(g_valueA, g_valueB);

            // Ejecuto el login
            if (ProgramLogin(g_data_in, out g_data_out, out g_Txterror) == 1)
            {
                // This runs inside the callers' catch blocks, so this COMException goes straight
                // to the COM caller and the original call is never retried. ProgramLogin returns 1
                // on a communication failure or timeout, so a server that is still unreachable
                // ends here.
                throw new System.Runtime.InteropServices.COMException(g_Txterror);
            }
        }

        /// <summary>
        /// Ingresa al Program Login.
        /// </summary>
        public int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError)
        {

            try
            {
                // Stored before the cast and the call, so even an input that fails the cast or a
                // login that fails replaces what InicializaServer will replay.
                g_data_in = p_data_in;
                // The input must be an object[] or null; any other value fails the cast and is
                // reported through the general handler.
                object[] ArrObject = (object[])p_data_in;
                object[] arrOutObject;

                // The service's int is passed through unchanged; InicializaServer treats 1 as a
                // failed login.
                int returnValue = com.ProgramLogin(ArrObject, out arrOutObject, out p_txtError);

                p_data_out = arrOutObject;

                return returnValue;

            }
            catch (System.ServiceModel.FaultException faultEx)
            {
                throw new System.Runtime.InteropServices.COMException(faultEx.Message);
            }
            catch (System.ServiceModel.CommunicationException cEx)
            {
                // On communication failures and timeouts, the method returns 1, the failed login,
                // with the error in p_txtError and p_data_out set to 0, without throwing.
                p_data_out = 0;
                p_txtError = cEx.Message;
                return 1;
            }
            catch (System.TimeoutException tEx)
            {
                p_data_out = 0;
                p_txtError = tEx.Message;
                return 1;
            }
            catch (Exception Ex)
            {
                // Unlike most other methods, the type name is left out of this message.
                throw new System.Runtime.InteropServices.COMException(Ex.Message);
            }

        }

        ///<summary>
        /// Llama a funciones Genericas del Sistema
        ///</summary>
        public int Generic(object pDataIN, out object pDataOUT)
        {
            object[] pParamsConexion;
            // DBNull is sent as {""}; anything else must be an object[], and this cast sits
            // outside the try, so a failed cast is not wrapped.
            if (pDataIN is System.DBNull)
            {
                pParamsConexion = new object[1];
                pParamsConexion[0] = "";
            }
            else
            {
                pParamsConexion = (object[])pDataIN;
            }

            try
            {
                object[] ObjReturn;
                int returnValue = com.Generic(pParamsConexion, out ObjReturn);

                pDataOUT = ObjReturn;

                return returnValue;
            }
            catch (System.ServiceModel.FaultException faultEx)
            {
                throw new System.Runtime.InteropServices.COMException(faultEx.Message);
            }
            catch (System.ServiceModel.CommunicationException cEx)
            {
                // No retry: communication failures and timeouts both become COMExceptions built
                // from the type name and Message, dropping the exception's own text.
                throw new System.Runtime.InteropServices.COMException(cEx.GetType().FullName + Message);
            }
            catch (System.TimeoutException tEx)
            {
                throw new System.Runtime.InteropServices.COMException(tEx.GetType().FullName + Message);
            }
            catch (Exception Ex)
            {
                throw new System.Runtime.InteropServices.COMException(Ex.GetType().FullName + Ex.Message);
            }
        }

        ///<summary>
        /// Obtiene la fecha del servidor
        ///</summary>
        public DateTime BuscarFechaServidor()
        {

            try
            {


                // No retry on any failure. This method and those after it, through Procesar, join
                // type name and text with two spaces in their COM messages.
                return com.BuscarFechaServidor();
            }
            catch (System.ServiceModel.FaultException faultEx)
            {
                throw new System.Runtime.InteropServices.COMException(faultEx.Message);
            }
            catch (System.ServiceModel.CommunicationException cEx)
            {
                throw new System.Runtime.InteropServices.COMException(cEx.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException tEx)
            {
                throw new System.Runtime.InteropServices.COMException(tEx.GetType().FullName + "  " + Message);
            }

            catch (Exception Ex)
            {
                throw new System.Runtime.InteropServices.COMException(Ex.GetType().FullName + "  " + Ex.Message);
            }
        }

        ///<summary>
        /// Actualiza el campo SAL_ACTIVO 
        ///</summary>
        public void ActualizarSalidas(string pStCodProg)
        {
            try
            {
                // The program code is passed through unchanged, null included, and nothing is
                // returned, so failures are visible only as COMExceptions.
                com.ActualizarSalidas(pStCodProg);
            }
            catch (System.ServiceModel.FaultException faultEx)
            {
                throw new System.Runtime.InteropServices.COMException(faultEx.Message);
            }
            catch (System.ServiceModel.CommunicationException cEx)
            {
                throw new System.Runtime.InteropServices.COMException(cEx.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException tEx)
            {
                throw new System.Runtime.InteropServices.COMException(tEx.GetType().FullName + "  " + Message);
            }
            catch (Exception Ex)
            {
                throw new System.Runtime.InteropServices.COMException(Ex.GetType().FullName + "  " + Ex.Message);
            }


        }


        ///<summary>
        /// Busca el path de los programas
        ///</summary>
        public void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT)
        {
            try
            {
                // The cast is inside the try, so a non-array argument becomes a COMException
                // naming InvalidCastException; the three strings pass through unchanged.
                object[] pDataIN = (object[])pArrPrograma;

                object[] ObjReturn;
                com.BuscarPathProgramaArreglo(pDataIN, pStParams, pStTipUsua, pStCodUsua, out ObjReturn);

                // Assigned only on success; every failure path throws, so the caller never
                // receives a partial result.
                pDataOUT = ObjReturn;
            }
            catch (System.ServiceModel.FaultException faultEx)
            {
                throw new System.Runtime.InteropServices.COMException(faultEx.Message);
            }
            catch (System.ServiceModel.CommunicationException cEx)
            {
                throw new System.Runtime.InteropServices.COMException(cEx.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException tEx)
            {
                throw new System.Runtime.InteropServices.COMException(tEx.GetType().FullName + "  " + Message);
            }
            catch (Exception Ex)
            {
                throw new System.Runtime.InteropServices.COMException(Ex.GetType().FullName + "  " + Ex.Message);
            }
        }

        ///<summary>
        /// Genera un txt logs
        ///</summary>
        public int GenerarRMT(object pDataIN)
        {
            try
            {
                // Same in-try cast rule as BuscarPathProgramaArreglo; the service's int result is
                // returned unchanged.
                object[] ArrRMT = (object[])pDataIN;

                return com.GenerarRMT(ArrRMT);

            }
            catch (System.ServiceModel.FaultException faultEx)
            {
                throw new System.Runtime.InteropServices.COMException(faultEx.Message);
            }
            catch (System.ServiceModel.CommunicationException cEx)
            {
                throw new System.Runtime.InteropServices.COMException(cEx.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException tEx)
            {
                throw new System.Runtime.InteropServices.COMException(tEx.GetType().FullName + "  " + Message);
            }
            catch (Exception Ex)
            {
                throw new System.Runtime.InteropServices.COMException(Ex.GetType().FullName + "  " + Ex.Message);
            }
        }

        ///<summary>
        /// Asigna estructura para empresa
        ///</summary>
        public void AsignaEmpresa(object pDataIN)
        {

            try
            {
                // A non-array argument becomes a COMException naming InvalidCastException; there
                // is no result to return.
                object[] ArrEmpresa = (object[])pDataIN;

                com.AsignaEmpresa(ArrEmpresa);
            }
            catch (System.ServiceModel.FaultException faultEx)
            {
                throw new System.Runtime.InteropServices.COMException(faultEx.Message);
            }
            catch (System.ServiceModel.CommunicationException cEx)
            {
                throw new System.Runtime.InteropServices.COMException(cEx.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException tEx)
            {
                throw new System.Runtime.InteropServices.COMException(tEx.GetType().FullName + "  " + Message);
            }
            catch (Exception Ex)
            {
                throw new System.Runtime.InteropServices.COMException(Ex.GetType().FullName + "  " + Ex.Message);
            }
        }

        ///<summary>
        /// EJECUTA SQL DINAMICO
        ///</summary>
        public int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError)
        {

            try
            {
                // Communication failures and timeouts are retried after a re-login. The handlers
                // cast pDataIN again because the try block's locals are out of scope in the catch
                // blocks.
                object[] ArrSQL = (object[])pDataIN;


                object[] ObjReturn;
                int returnValue = com.EjecutarSQL(ArrSQL, out ObjReturn, out pStError);

                pDataOUT = ObjReturn;

                return returnValue;

            }
            catch (System.ServiceModel.FaultException faultEx)
            {
                throw new System.Runtime.InteropServices.COMException(faultEx.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Reinicializo el Server
                InicializaServer();

                // Vuelvo a mandar la transaccion
                object[] ArrSQL = (object[])pDataIN;
                object[] ObjReturn;
                // An exception from this retry is not handled by the sibling clauses and reaches
                // the caller unwrapped.
                int returnValue = com.EjecutarSQL(ArrSQL, out ObjReturn, out pStError);
                pDataOUT = ObjReturn;

                return returnValue;

            }
            catch (System.TimeoutException)
            {
                // Reinicializo el Server
                InicializaServer();

                // Vuelvo a mandar la transaccion
                object[] ArrSQL = (object[])pDataIN;
                object[] ObjReturn;
                int returnValue = com.EjecutarSQL(ArrSQL, out ObjReturn, out pStError);
                pDataOUT = ObjReturn;

                return returnValue;

            }

            catch (Exception Ex)
            {
                throw new System.Runtime.InteropServices.COMException(Ex.GetType().FullName + "  " + Ex.Message);
            }
        }

        ///<summary>
        ///Realiza el Progreso de Aprobacion requeridoy mantiene log de las operaciones
        ///</summary>
        public int Progreso(object pDataIn, out object pDataOut, out string pStError)
        {


            try
            {

                // Same rebuild-and-retry handling as EjecutarSQL, for both communication failures
                // and timeouts.
                object[] ArrProgreso = (object[])pDataIn;


                object[] ObjReturn;
                int returnValue = com.Progreso(ArrProgreso, out ObjReturn, out pStError);

                pDataOut = ObjReturn;


                return returnValue;

            }
            catch (System.ServiceModel.FaultException faultEx)
            {
                throw new System.Runtime.InteropServices.COMException(faultEx.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Reinicializo el Server
                InicializaServer();

                // Vuelvo a mandar la transaccion
                object[] ArrProgreso = (object[])pDataIn;
                object[] ObjReturn;
                int returnValue = com.Progreso(ArrProgreso, out ObjReturn, out pStError);
                pDataOut = ObjReturn;

                return returnValue;
                
            }
            catch (System.TimeoutException)
            {
                // Reinicializo el Server
                InicializaServer();

                // Vuelvo a mandar la transaccion
                object[] ArrProgreso = (object[])pDataIn;
                object[] ObjReturn;
                int returnValue = com.Progreso(ArrProgreso, out ObjReturn, out pStError);
                pDataOut = ObjReturn;

                return returnValue;
            }
            catch (Exception Ex)
            {
                throw new System.Runtime.InteropServices.COMException(Ex.GetType().FullName + "  " + Ex.Message);
            }
        }

        /// <summary>
        ///Realiza el Progreso de Aprobacion requeridoy mantiene log de las operaciones
        /// </summary>
        public int Procesar(object pDataIn, out object pDataOut, out string pStError)
        {

            try
            {

                // Same call shape as Progreso, but communication failures and timeouts are not
                // retried here.
                object[] ArrProgreso = (object[])pDataIn;

                object[] ObjReturn;
                int returnValue = com.Procesar(ArrProgreso, out ObjReturn, out pStError);

                pDataOut = ObjReturn;

                return returnValue;
            }
            catch (System.ServiceModel.FaultException faultEx)
            {
                throw new System.Runtime.InteropServices.COMException(faultEx.Message);
            }
            catch (System.ServiceModel.CommunicationException cEx)
            {
                // Instead of throwing, the failure is reported as return value 0, with pDataOut
                // set to a boxed 0 and the exception's message in pStError; ProgramLogin returns 1
                // in the same cases.
                pDataOut = 0;
                pStError = cEx.Message;
                return 0;
            }
            catch (System.TimeoutException tEx)
            {
                pDataOut = 0;
                pStError = tEx.Message;
                return 0;
            }
            catch (Exception Ex)
            {
                throw new System.Runtime.InteropServices.COMException(Ex.GetType().FullName + "  " + Ex.Message);
            }
        }


        /// <summary>
        /// Saves the endpoint values for InicializaServer and replaces the channel, aborting the
        /// earlier one.
        /// </summary>
        public void Set_Appserver(string valueA, string valueB)
        {
            g_valueA = valueA;
            g_valueB = valueB;

            // Abort drops the old channel at once, without the close handshake, and does not throw
            // even if that channel has faulted.
            if (com != null)
            {
                ((IClientChannel)com).Abort();
            }
            // The new channel starts a new session, which the contract requires. No login happens
            // here, so direct callers must call ProgramLogin afterwards; InicializaServer does
            // this itself.
            com = new KactusDiscovery.ServiceWrapper<KBeProdeBD.ServiceReference.IKBeProdeWCF>(valueA, valueB).Channel;
        }

        private void OnChannelFaulted(object sender, EventArgs e)
        {
        }


        public void Dispose()
        {
            if (com != null)
            {
                IClientChannel channel = (IClientChannel)com;
                // Close throws on a faulted channel, so a faulted channel is aborted instead.
                // Other states get a graceful Close, which can itself throw on a communication
                // failure or timeout.
                if (channel.State == CommunicationState.Faulted)
                {
                    channel.Abort();
                }
                else
                {
                    channel.Close();
                }
            }
        }
    }
}
