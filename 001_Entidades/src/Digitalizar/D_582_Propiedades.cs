/*
 * Turns seven product-related strings into labeled Propiedades entries in one list: each setter
 * stores the value and appends an entry whose prd_nombre is a fixed label and whose datos is the
 * value. The list follows assignment order, leaves out properties never set and keeps every
 * repeat. The labels are those of D_581_Propiedades minus TIPO DE NOTIFICACION, matching the
 * product columns of D_582_Consulta.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Entidades.Digitalizar
{
    public class D_582_Propiedades
    {
        /// <summary>
        /// Exists from construction, so reading GetPropiedades on a fresh instance gives an empty
        /// list, not null.
        /// </summary>
        private List<Propiedades> _getPropiedades = new List<Propiedades>();
        private string _codigo_producto;
        private string _proveedor_linea;
        private string _descripcion_articulo;
        private string _marca;
        private string _proveedor;
        private string _nivel;
        private string _codigo_documento;

        /// <summary>
        /// Returns the live list; assigning a new one makes later setters append there and leaves
        /// the earlier entries in the list it replaced.
        /// </summary>
        public List<Propiedades> GetPropiedades { get => _getPropiedades; set => _getPropiedades = value; }

        public string Codigo_producto
        {
            get
            {
                return _codigo_producto;
            }

            // Assigns the field first, then calls value.ToString(); a null value is kept but
            // throws NullReferenceException before any entry is added, and every setter here works
            // the same way.
            set
            {
                _codigo_producto = value;
                GetPropiedades.Add(
                    new Propiedades()
                    {
                        prd_nombre = "CODIGO DEL PRODUCTO",
                        datos = value.ToString(),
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
                        new Propiedades()
                        {
                            prd_nombre = "PROVEEDOR LINEA",
                            datos = value.ToString(),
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

            set
            {
                _descripcion_articulo = value;
                GetPropiedades.Add(
                        new Propiedades()
                        {
                            prd_nombre = "DESCRIPCION DEL ARTICULO",
                            datos = value.ToString(),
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
                        new Propiedades()
                        {
                            prd_nombre = "MARCA",
                            datos = value.ToString(),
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

            // Example: setting Proveedor_linea to "L1" and then Proveedor to "Q" gives two
            // entries, PROVEEDOR LINEA then PROVEEDOR; one label starts like the other, so lookups
            // must compare whole strings.
            set
            {
                _proveedor = value;
                GetPropiedades.Add(
                        new Propiedades()
                        {
                            prd_nombre = "PROVEEDOR",
                            datos = value.ToString(),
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
                        new Propiedades()
                        {
                            prd_nombre = "NIVEL",
                            datos = value.ToString(),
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

            // Labels are plain literals, so code that looks entries up must use exactly CODIGO
            // DOCUMENTO here and CODIGO DEL PRODUCTO above.
            set
            {
                _codigo_documento = value;
                GetPropiedades.Add(
                        new Propiedades()
                        {
                            prd_nombre = "CODIGO DOCUMENTO",
                            datos = value.ToString(),
                        }
                    );
            }
        }

    }
}
