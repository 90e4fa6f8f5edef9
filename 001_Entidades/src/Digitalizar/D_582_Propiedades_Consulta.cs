/*
 * Builds a list of named search properties as its fields are set. Every property setter stores the
 * value and also appends a Propiedades_Consulta entry with a fixed upper-case label and the value
 * as text. The list exposed by GetPropiedades therefore follows the order and number of setter
 * calls, not the current field values.
 */
using System.Collections.Generic;

namespace Entidades.Digitalizar
{
   public class D_582_Propiedades_Consulta
    {
        string _codigo_producto;
        string _proveedor_linea;
        string _descripcion_articulo;
        string _marca;
        string _proveedor;
        string _nivel;
        string _codigo_documento;

        /// <summary>
        /// Starts empty; each setter appends one entry, so setting the same property twice yields
        /// two entries with the same label, and replacing the list through GetPropiedades discards
        /// earlier entries.
        /// </summary>
        List<Propiedades_Consulta> _getPropiedades = new List<Propiedades_Consulta>();
        public string Codigo_producto
        {
            get { return _codigo_producto; }
            // The field is assigned before value.ToString() runs, so a null value leaves the field
            // null and then throws NullReferenceException without adding an entry; every setter in
            // this class behaves the same way.
            set { 
                _codigo_producto = value;
                // Only propiedadNombre and documentoDatos are filled; pro_codigo and tpd_codigo
                // stay 0 and tpd_descripcion stays null.
                GetPropiedades.Add(
                        new Propiedades_Consulta()
                        {
                            propiedadNombre = "CODIGO DEL PRODUCTO",
                            documentoDatos = value.ToString()
                        }
                        );
            }
        }
        public string Proveedor_linea
        {
            get { return _proveedor_linea; }
            set { 
                _proveedor_linea = value;

                GetPropiedades.Add(
                new Propiedades_Consulta()
                {
                    propiedadNombre = "PROVEEDOR LINEA",
                    documentoDatos = value.ToString()
                }
                );

            }
        }
        public string Descripcion_articulo
        {
            get { return _descripcion_articulo; }
            set {
                _descripcion_articulo = value;

                GetPropiedades.Add(
               new Propiedades_Consulta()
               {
                   propiedadNombre = "DESCRIPCION DEL ARTICULO",
                   documentoDatos = value.ToString()
               }
               );

            }
        }


        public string Marca
        {
            get { return _marca; }
            set { 
                _marca = value;

                GetPropiedades.Add(
               new Propiedades_Consulta()
               {
                   propiedadNombre = "MARCA",
                   documentoDatos = value.ToString()
               }
               );

            }
        }

        public string Proveedor
        {
            get { return _proveedor; }
            set {
                _proveedor = value;

                GetPropiedades.Add(
               new Propiedades_Consulta()
               {
                   propiedadNombre = "PROVEEDOR",
                   documentoDatos = value.ToString()
               }
               );

            }
        }
        public string Nivel
        {
            get { return _nivel; }
            set {
                _nivel = value;

                GetPropiedades.Add(
               new Propiedades_Consulta()
               {
                   propiedadNombre = "NIVEL",
                   documentoDatos = value.ToString()
               }
               );

            }
        }


        public string Codigo_documento
        {
            get { return _codigo_documento; }
            // As with the other setters, call order decides list order: an initializer setting
            // Codigo_producto and then Codigo_documento yields CODIGO DEL PRODUCTO first and
            // CODIGO DOCUMENTO second.
            set { 
                _codigo_documento = value;

                GetPropiedades.Add(
               new Propiedades_Consulta()
               {
                   propiedadNombre = "CODIGO DOCUMENTO",
                   documentoDatos = value.ToString()
               }
               );
            }
        }


        /// <summary>
        /// Every setter appends through this property, so if it is set to null, any later property
        /// assignment throws NullReferenceException.
        /// </summary>
        public List<Propiedades_Consulta> GetPropiedades
        {
            get { return _getPropiedades; }
            set { _getPropiedades = value; }
        }

    }
}
