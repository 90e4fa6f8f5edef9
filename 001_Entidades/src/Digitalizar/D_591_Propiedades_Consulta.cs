/*
 * Mirrors D_591_Propiedades but gathers Propiedades_Consulta entries. Every setter stores its
 * value and appends an entry with a fixed propiedadNombre label and the value as documentoDatos
 * text. The labels are the same strings D_591_Propiedades uses. The list grows by one entry per
 * setter call, in call order.
 */
using System;
using System.Collections.Generic;

namespace Entidades.Digitalizar
{
    public class D_591_Propiedades_Consulta
    {

        string _nombre_laboratorio;
        string _codigo_laboratorio;
        string _numero_orden_compra;
        string _descripcion_producto;
        string _codigo_barras_producto;
        string _codigo_interno_producto;
        string _numero_lote;
        DateTime _fecha_elaboracion;
        DateTime _fecha_caducidad;
        DateTime _fecha_carga_documento;


        /// <summary>
        /// Starts empty; entries are only ever appended, never updated or removed, so repeated
        /// assignments add duplicate labels.
        /// </summary>
        List<Propiedades_Consulta> _getPropiedades = new List<Propiedades_Consulta>();
        public string Nombre_laboratorio
        {
            get { return _nombre_laboratorio; }
            set {
                // The field is set before value.ToString() is evaluated, so a null string leaves
                // the field null and throws NullReferenceException with no entry added; each
                // string setter here behaves this way.
                _nombre_laboratorio = value;
                // Only propiedadNombre and documentoDatos are set; pro_codigo and tpd_codigo
                // remain 0 and tpd_descripcion remains null.
                GetPropiedades.Add(
                       new Propiedades_Consulta()
                       {
                         propiedadNombre = "NOMBRE LABORATORIO",
                         documentoDatos = value.ToString()
                       }
                       );
            }
        }
        public string Codigo_laboratorio
        {
            get { return _codigo_laboratorio; }
            set { _codigo_laboratorio = value;
                GetPropiedades.Add(
                new Propiedades_Consulta()
                {
                    propiedadNombre = "CODIGO DE LABORATORIO",
                    documentoDatos = value.ToString()
                }); 
            
            }
        }
        public string Numero_orden_compra
        {
            get { return _numero_orden_compra; }
            set {
                _numero_orden_compra = value;
                GetPropiedades.Add(
               new Propiedades_Consulta()
               {
                   propiedadNombre = "NUMERO ORDEN DE COMPRA",
                   documentoDatos = value.ToString()
               });
            }
        }
        public string Descripcion_producto
        {
            get { return _descripcion_producto; }
            set { 
                _descripcion_producto = value;

                GetPropiedades.Add(
              new Propiedades_Consulta()
              {
                  propiedadNombre = "DESCRIPCION PRODUCTO",
                  documentoDatos = value.ToString()
              }); 
            
            }
        }
        public string Codigo_barras_producto
        {
            get { return _codigo_barras_producto; }
            set { _codigo_barras_producto = value;

                GetPropiedades.Add(
              new Propiedades_Consulta()
              {
                  propiedadNombre = "CODIGO BARRAS PRODUCTO",
                  documentoDatos = value.ToString()
              });
            }
        }
        public string Codigo_interno_producto
        {
            get { return _codigo_interno_producto; }
            set {
                _codigo_interno_producto = value;

                GetPropiedades.Add(
              new Propiedades_Consulta()
              {
                  propiedadNombre = "CODIGO INTERNO PRODUCTO",
                  documentoDatos = value.ToString()
              });
            }
        }
        public string Numero_lote
        {
            get { return _numero_lote; }
            set
            {
                _numero_lote = value;

                GetPropiedades.Add(
              new Propiedades_Consulta()
              {
                  propiedadNombre = "NUMERO DE LOTE",
                  documentoDatos = value.ToString()
              });
            }
        }
        /// <summary>
        /// A DateTime never assigned stays DateTime.MinValue and contributes no entry; assigning
        /// any value, the default included, adds one.
        /// </summary>
        public DateTime Fecha_elaboracion
        {
            get { return _fecha_elaboracion; }
            set {
                // The pattern yyyy/MM/dd gives a four-digit year with month and day zero-padded,
                // so day 5 of month 11 ends in 11/05. The slash becomes the current culture's date
                // separator.
                _fecha_elaboracion = value;

                GetPropiedades.Add(
              new Propiedades_Consulta()
              {
                  propiedadNombre = "FECHA DE ELABORACIÓN",
                  documentoDatos = value.ToString("yyyy/MM/dd")
              });

            }
        }
        public DateTime Fecha_caducidad
        {
            get { return _fecha_caducidad; }
            set { 
                _fecha_caducidad = value;

                GetPropiedades.Add(
              new Propiedades_Consulta()
              {
                  propiedadNombre = "FECHA DE CADUCIDAD",
                  documentoDatos = value.ToString("yyyy/MM/dd")
              });

            }
        }
        public DateTime Fecha_carga_documento
        {
            get { return _fecha_carga_documento; }
            set {
                _fecha_carga_documento = value;

                GetPropiedades.Add(
              new Propiedades_Consulta()
              {
                  propiedadNombre = "FECHA CARGA DEL DOCUMENTO",
                  documentoDatos = value.ToString("yyyy/MM/dd")
              });
            }
        }

        /// <summary>
        /// Every setter appends through this getter, so setting the list to null makes later
        /// property assignments throw NullReferenceException, and setting a new list sends later
        /// entries only to it.
        /// </summary>
        public List<Propiedades_Consulta> GetPropiedades
        {
            get { return _getPropiedades; }
            set { _getPropiedades = value; }
        }


    }
}
