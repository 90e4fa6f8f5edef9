/*
 * Collects Propiedades items as its fields are set. Each setter stores the value and appends one
 * entry whose prd_nombre is a fixed label and whose datos holds the value. Strings are stored as
 * given, so a null string becomes an entry with null datos, while DateTime values are formatted as
 * text. The order and count of GetPropiedades entries follow the setter calls made.
 */
using System;
using System.Collections.Generic;


namespace Entidades.Digitalizar
{
    public class D_591_Propiedades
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
        /// Starts empty. Setting a property twice adds a second entry with the same label rather
        /// than replacing the first, and replacing this list drops any entries already gathered.
        /// </summary>
        List<Propiedades> _getPropiedades = new List<Propiedades>();
        public string Nombre_laboratorio
        {
            get { return _nombre_laboratorio; }
            set
            {
                _nombre_laboratorio = value;
                // Only prd_nombre and datos are filled; cat_codigo, prd_codigo, prd_propiedad_raiz
                // and tpd_tipo_dato stay 0 and the other strings stay null.
                GetPropiedades.Add(
                        new Propiedades()
                        {
                            prd_nombre = "NOMBRE LABORATORIO",
                            datos= value,
                        }
                        );
            }
        }
        public string Codigo_laboratorio
        {
            get { return _codigo_laboratorio; }
            set { 
                _codigo_laboratorio = value;
                GetPropiedades.Add(
                      new Propiedades()
                      {
                          prd_nombre = "CODIGO DE LABORATORIO",
                          datos = value,
                      }
                      );
            }
        }
        public string Numero_orden_compra
        {
            get { return _numero_orden_compra; }
            set { 
                _numero_orden_compra = value;

                GetPropiedades.Add(
                new Propiedades()
                {
                    prd_nombre = "NUMERO ORDEN DE COMPRA",
                    datos = value,
                }
                );
            }
        }
        public string Descripcion_producto
        {
            get { return _descripcion_producto; }
            set { 
                _descripcion_producto = value;

                GetPropiedades.Add(
               new Propiedades()
               {
                   prd_nombre = "DESCRIPCION PRODUCTO",
                   datos = value
               }
               );
            }
        }
        public string Codigo_barras_producto
        {
            get { return _codigo_barras_producto; }
            set { 
                _codigo_barras_producto = value;

                GetPropiedades.Add(
               new Propiedades()
               {
                   prd_nombre = "CODIGO BARRAS PRODUCTO",
                   datos = value,
               }
               );
            }
        }
        public string Codigo_interno_producto
        {
            get { return _codigo_interno_producto; }
            // No ToString() call is made, unlike the matching D_591_Propiedades_Consulta setter,
            // so null is accepted here and stored as the entry's datos.
            set { _codigo_interno_producto = value;

                GetPropiedades.Add(
               new Propiedades()
               {
                   prd_nombre = "CODIGO INTERNO PRODUCTO",
                   datos = value
               }
               );
            }
        }
        public string Numero_lote
        {
            get { return _numero_lote; }
            set
            {
                _numero_lote = value;

                GetPropiedades.Add(
               new Propiedades()
               {
                   prd_nombre = "NUMERO DE LOTE",
                   datos = value
               }
               );
            }
        }
        /// <summary>
        /// A DateTime that is never set keeps DateTime.MinValue and adds no entry; only an
        /// assignment, even of MinValue, produces one.
        /// </summary>
        public DateTime Fecha_elaboracion
        {
            get { return _fecha_elaboracion; }
            set
            {
                _fecha_elaboracion = value;

                // The custom pattern gives a four-digit year and zero-padded month and day, so
                // month 3 and day 7 give text ending in 03/07. A slash in a custom format is
                // replaced by the current culture's date separator, so the text can differ by
                // culture.
                GetPropiedades.Add(
               new Propiedades()
               {
                   prd_nombre = "FECHA DE ELABORACIÓN",
                   datos = value.ToString("yyyy/MM/dd")
               }
               );
            }
        }
        public DateTime Fecha_caducidad
        {
            get { return _fecha_caducidad; }
            set { 
                _fecha_caducidad = value;

                GetPropiedades.Add(
               new Propiedades()
               {
                   prd_nombre = "FECHA DE CADUCIDAD",
                   datos = value.ToString("yyyy/MM/dd")
               }
               );

            }
        }
        public DateTime Fecha_carga_documento
        {
            get { return _fecha_carga_documento; }
            set { _fecha_carga_documento = value;

                GetPropiedades.Add(
               new Propiedades()
               {
                   prd_nombre = "FECHA CARGA DEL DOCUMENTO",
                   datos = value.ToString("yyyy/MM/dd")
               }
               );

            }
        }

        /// <summary>
        /// All setters append through this property, so assigning null here makes every later
        /// property assignment throw NullReferenceException.
        /// </summary>
        public List<Propiedades> GetPropiedades
        {
            get { return _getPropiedades; }
            set { _getPropiedades = value; }
        }


    }
}
