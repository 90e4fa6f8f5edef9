/*
 * Builds the same eight labeled entries as D_581_Propiedades, but as Propiedades_Consulta items
 * with propiedadNombre and documentoDatos, the element type of the list in
 * D_581_ConsultarDigitalizado. Each setter keeps the value in a backing field and appends one
 * entry with a fixed label, so the list shows set properties in assignment order, omits unset ones
 * and repeats labels for properties set more than once.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Entidades.Digitalizar
{
    public class D_581_Propiedades_Consulta
    {
        /// <summary>
        /// Created with the object and only appended to by the setters, so its length equals the
        /// number of assignments made since construction unless GetPropiedades is given another
        /// list.
        /// </summary>
        private List<Propiedades_Consulta> _getPropiedades = new List<Propiedades_Consulta>();
        private string _codigo_producto;
        private string _proveedor_linea;
        private string _descripcion_articulo;
        private string _marca;
        private string _proveedor;
        private string _nivel;
        private string _tipo_notificacion;
        private string _codigo_documento;

        /// <summary>
        /// Hands out the live list, not a copy, so a caller that adds or removes items changes what
        /// later readers see.
        /// </summary>
        public List<Propiedades_Consulta> GetPropiedades { get => _getPropiedades; set => _getPropiedades = value; }

        public string Codigo_producto
        {
            get
            {
                return _codigo_producto;
            }

            // The field takes the value before ToString runs; a null value therefore stays in the
            // field and throws NullReferenceException without adding an entry, as in every setter
            // below.
            set
            {
                _codigo_producto = value;
                GetPropiedades.Add(
                    new Propiedades_Consulta()
                    {
                        propiedadNombre = "CODIGO DEL PRODUCTO",
                        documentoDatos = value.ToString(),
                    }
                );
            }
        }

        public string Proveedor_linea
        {
            get
            {
                return _proveedor_linea;
            }

            set
            {
                _proveedor_linea = value;
                GetPropiedades.Add(
                        new Propiedades_Consulta()
                        {
                            propiedadNombre = "PROVEEDOR LINEA",
                            documentoDatos = value.ToString(),
                        }
                    );
            }
        }

        public string Descripcion_articulo
        {
            get
            {
                return _descripcion_articulo;
            }

            // Example: assigning Codigo_producto "P1" and then Descripcion_articulo "Caja" yields
            // CODIGO DEL PRODUCTO with P1 followed by DESCRIPCION DEL ARTICULO with Caja.
            set
            {
                _descripcion_articulo = value;
                GetPropiedades.Add(
                        new Propiedades_Consulta()
                        {
                            propiedadNombre = "DESCRIPCION DEL ARTICULO",
                            documentoDatos = value.ToString(),
                        }
                    );
            }
        }

        public string Marca
        {
            get
            {
                return _marca;
            }

            set
            {
                _marca = value;
                GetPropiedades.Add(
                        new Propiedades_Consulta()
                        {
                            propiedadNombre = "MARCA",
                            documentoDatos = value.ToString(),
                        }
                    );
            }
        }

        public string Proveedor
        {
            get
            {
                return _proveedor;
            }

            set
            {
                _proveedor = value;
                GetPropiedades.Add(
                        new Propiedades_Consulta()
                        {
                            propiedadNombre = "PROVEEDOR",
                            documentoDatos = value.ToString(),
                        }
                    );
            }
        }

        public string Nivel
        {
            get
            {
                return _nivel;
            }

            set
            {
                _nivel = value;
                GetPropiedades.Add(
                        new Propiedades_Consulta()
                        {
                            propiedadNombre = "NIVEL",
                            documentoDatos = value.ToString(),
                        }
                    );
            }
        }

        public string Tipo_notificacion
        {
            get
            {
                return _tipo_notificacion;
            }

            // TIPO DE NOTIFICACION is among the eight labels here and in D_581_Propiedades, while
            // D_582_Propiedades has seven and leaves it out.
            set
            {
                _tipo_notificacion = value;
                GetPropiedades.Add(
                        new Propiedades_Consulta()
                        {
                            propiedadNombre = "TIPO DE NOTIFICACION",
                            documentoDatos = value.ToString(),
                        }
                    );
            }
        }

        public string Codigo_documento
        {
            get
            {
                return _codigo_documento;
            }

            // Labels are literal strings repeated in D_581_Propiedades; changing one here without
            // the other makes the two lists disagree for the same field.
            set
            {
                _codigo_documento = value;
                GetPropiedades.Add(
                        new Propiedades_Consulta()
                        {
                            propiedadNombre = "CODIGO DOCUMENTO",
                            documentoDatos = value.ToString(),
                        }
                    );
            }
        }
    }
}
