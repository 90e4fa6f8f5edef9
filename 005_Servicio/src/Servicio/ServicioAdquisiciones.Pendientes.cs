using Entidades;
using System.Collections.Generic;
using System;

namespace Servicio
{
    // Methods of IServicioAdquisiciones not written yet: each moves to ServicioAdquisiciones.cs when it is written, and this file goes.
    public partial class ServicioAdquisiciones
    {
        public List<SI_Via_Administracion> GetI_Via_Administraciones()
        {
            throw new NotImplementedException();
        }

        public List<tbl_articulo_consumidor> GetTbl_Articulo_Consumidores()
        {
            throw new NotImplementedException();
        }

        public List<tbl_tipo_articulo> GetTbl_Tipo_Articulos()
        {
            throw new NotImplementedException();
        }

        public List<tbl_familia> GetTbl_Familias()
        {
            throw new NotImplementedException();
        }

        public List<AI_CategoriaNivel2Articulo> getAI_CategoriaNivel2Articulo()
        {
            throw new NotImplementedException();
        }

        public List<SI_Responsable_Articulo> GetSI_Responsable_Articulo()
        {
            throw new NotImplementedException();
        }

        public List<tbl_lineas> gettbl_lineasByClase(string clase)
        {
            throw new NotImplementedException();
        }

        public List<VSucursal> getVSucursal()
        {
            throw new NotImplementedException();
        }

        public List<VSucursal> getVsucursalBySolicitud(string idSolicitud)
        {
            throw new NotImplementedException();
        }

        public List<tbl_SolicitudArticulosRestricciones> Get_SolicitudRestriccionesBySolicitud(string idSolicitud)
        {
            throw new NotImplementedException();
        }

        public void guardarRestricciones(tbl_SolicitudArticulosRestricciones sar)
        {
            throw new NotImplementedException();
        }

        public void limpiarRestriccionesBySolicitud(string idSolicitud)
        {
            throw new NotImplementedException();
        }
    }
}
