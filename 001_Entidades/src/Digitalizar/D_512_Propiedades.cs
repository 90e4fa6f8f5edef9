/*
 * Turns five typed document fields into named text entries in one list: each setter stores its
 * value and appends a Propiedades with a fixed label and the value as text. Entries follow
 * assignment order, unset properties add nothing and repeated assignments add duplicates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Entidades.Digitalizar
{
    public class D_512_Propiedades
    {
        private string _comprador;
        private string _di;
        private DateTime _fecha_emision;
        private double _monto;
        private string _usuario;
        /// <summary>
        /// Starts empty and is only ever appended to; GetPropiedades hands out this same list, so
        /// outside changes to it show up here.
        /// </summary>
        private List<Propiedades> _getPropiedades = new List<Propiedades>();

        public List<Propiedades> GetPropiedades { get => _getPropiedades; set => _getPropiedades = value; }

        public string Comprador
        {
            get
            {
                return _comprador;
            }

            // A null value is stored in the field, then value.ToString() throws
            // NullReferenceException before any entry is added; Di and Usuario behave the same.
            set
            {
                _comprador = value;
                GetPropiedades.Add(new Propiedades()
                {
                    prd_nombre = "COMPRADOR",
                    datos = value.ToString(),
                }
                );
            }
        }

        public string Di
        {
            get
            {
                return _di;
            }

            set
            {
                _di = value;
                GetPropiedades.Add(new Propiedades()
                {
                    prd_nombre = "DI",
                    datos = value.ToString(),
                }
                );
            }
        }

        public DateTime Fecha_emision
        {
            get
            {
                return _fecha_emision;
            }

            // This label is written without an accent; the date uses year, month and day with the
            // culture's date separator and no time.
            set
            {
                _fecha_emision = value;
                GetPropiedades.Add(new Propiedades()
                {
                    prd_nombre = "FECHA EMISION",
                    datos = _fecha_emision.ToString("yyyy/MM/dd"),
                }
                );
            }
        }

        public double Monto
        {
            get
            {
                return _monto;
            }

            // The text follows the current culture, so 99.5 may appear as "99,5".
            set
            {
                _monto = value;
                GetPropiedades.Add(new Propiedades()
                {
                    prd_nombre = "MONTO",
                    datos = value.ToString(),
                }
                );
            }
        }

        public string Usuario
        {
            get
            {
                return _usuario;
            }

            set
            {
                _usuario = value;
                GetPropiedades.Add(new Propiedades()
                {
                    prd_nombre = "USUARIO",
                    datos = value.ToString(),
                }
                );
            }
        }
    }
}
