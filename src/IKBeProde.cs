/*
 * Declares the COM-visible contract that KBeProde implements: setting the service values, login,
 * and forwarding of generic, SQL, process and lookup calls, with data passed as untyped objects
 * that the implementation casts to object arrays.
 */
namespace KBeProdeBD
{
	using System;
	using System.Runtime.InteropServices;
	[GuidAttribute("C905A4AC-74E8-4645-9E04-9BD491034C7C"), ComVisible(true)]
	public interface IKBeProde
	{
	    /// <summary>
	    /// Must be called before the other members, because they forward to the channel this
	    /// creates.
	    /// </summary>
	    void Set_Appserver(string valueA, string valueB);
	    int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError);
	    int Generic(object pDataIN, out object pDataOUT);
	    DateTime BuscarFechaServidor();
	    void ActualizarSalidas(string pStCodProg);
	    void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT);
	    int GenerarRMT(object pDataIN);
	    void AsignaEmpresa(object pDataIN);
	    int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError);
	    int Progreso(object pDataIn, out object pDataOut, out string pStError);
	    int Procesar(object pDataIn, out object pDataOut, out string pStError);
	}
}
