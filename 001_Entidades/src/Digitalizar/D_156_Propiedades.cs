/*
 * Collects eleven typed fields for a document and turns each assignment into a named text entry in
 * one shared list. Every setter stores the value in its backing field and then appends a
 * Propiedades with a fixed label and the value as text, so the list grows in the order properties
 * are set and is what a caller reads back through GetPropiedades. Nothing removes or replaces
 * entries: setting the same property twice leaves two entries with the same label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Entidades.Digitalizar
{
    public class D_156_Propiedades
    {
        /// <summary>
        /// Starts empty, so an instance with no properties set yields an empty list rather than
        /// null.
        /// </summary>
        private List<Propiedades> _getPropiedades = new List<Propiedades>();
        private string _cargo_responsable_convenio;
        private string _comprador;
        private DateTime _fecha_caducidad;
        private DateTime _fecha_emision;
        private string _linea;
        private double _monto;
        private string _nombre_responsable_convenio;
        private decimal _plan_mercadeo;
        private decimal _plan_protagonista;
        private string _politica_de_compra;
        private decimal _rebeat;

        /// <summary>
        /// Replacing the list through this setter sends later appends to the new list; entries
        /// already added stay in the old one.
        /// </summary>
        public List<Propiedades> GetPropiedades { get => _getPropiedades; set => _getPropiedades = value; }

        public string Cargo_responsable_convenio
        {
            get
            {
                return _cargo_responsable_convenio;
            }

            // The field is written before ToString is called, so a null value is kept in the field
            // and then value.ToString() throws NullReferenceException with no entry added; every
            // string setter here follows the same order.
            set
            {
                _cargo_responsable_convenio = value;

                GetPropiedades.Add(
                    new Propiedades()
                    {
                        prd_nombre = "CARGO RESPONSABLE",
                        datos = value.ToString(),
                    }
                );
            }
        }

        public string Comprador
        {
            get
            {
                return _comprador;
            }

            set
            {
                _comprador = value;
                GetPropiedades.Add(
                        new Propiedades()
                        {
                            prd_nombre = "COMPRADOR",
                            datos = value.ToString(),
                        }
                    );
            }
        }

        public DateTime Fecha_caducidad
        {
            get
            {
                return _fecha_caducidad;
            }

            // Formats as a four-digit year, two-digit month and two-digit day; in a custom format
            // string the slash is the current culture's date separator, and the time of day is
            // dropped.
            set
            {
                _fecha_caducidad = value;
                GetPropiedades.Add(
                        new Propiedades()
                        {
                            prd_nombre = "FECHA CADUCIDAD",
                            datos = value.ToString("yyyy/MM/dd"),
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

            // An entry appears only on assignment: leaving this unset adds nothing, while
            // assigning default(DateTime) adds one with year 0001. The label carries an accented
            // character, so lookups must match it exactly.
            set
            {
                _fecha_emision = value;
                GetPropiedades.Add(
                        new Propiedades()
                        {
                            prd_nombre = "FECHA EMISIÓN",
                            datos = _fecha_emision.ToString("yyyy/MM/dd"),
                        }
                    );
            }
        }

        public string Linea
        {
            get
            {
                return _linea;
            }

            set
            {
                _linea = value;
                GetPropiedades.Add(
                        new Propiedades()
                        {
                            prd_nombre = "LINEA",
                            datos = value.ToString(),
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

            // double.ToString() uses the current culture, so 1234.5 becomes "1234.5" under the
            // invariant culture but "1234,5" where the comma is the decimal separator; code
            // reading datos must expect either.
            set
            {
                _monto = value;
                GetPropiedades.Add(
                        new Propiedades()
                        {
                            prd_nombre = "MONTO",
                            datos = value.ToString(),
                        }
                    );
            }
        }

        public string Nombre_responsable_convenio
        {
            get
            {
                return _nombre_responsable_convenio;
            }

            set
            {
                _nombre_responsable_convenio = value;
                GetPropiedades.Add(
                        new Propiedades()
                        {
                            prd_nombre = "NOMBRE RESPONSABLE",
                            datos = value.ToString(),
                        }
                    );
            }
        }

        public decimal Plan_mercadeo
        {
            get
            {
                return _plan_mercadeo;
            }

            // The value is written as given, with no scaling: 15 becomes "15" and 0.15 becomes
            // "0.15", with the current culture's decimal separator.
            set
            {
                _plan_mercadeo = value;
                GetPropiedades.Add(
                        new Propiedades()
                        {
                            prd_nombre = "% PLAN MERCADEO",
                            datos = value.ToString(),
                        }
                    );
            }
        }

        public decimal Plan_protagonista
        {
            get
            {
                return _plan_protagonista;
            }

            set
            {
                _plan_protagonista = value;
                GetPropiedades.Add(
                        new Propiedades()
                        {
                            prd_nombre = "% PLAN PROTAGONISTA",
                            datos = value.ToString(),
                        }
                    );
            }
        }

        public string Politica_de_compra
        {
            get
            {
                return _politica_de_compra;
            }

            set
            {
                _politica_de_compra = value;
                GetPropiedades.Add(
                        new Propiedades()
                        {
                            prd_nombre = "POLITICA DE COMPRA",
                            datos = value.ToString(),
                        }
                    );
            }
        }

        public decimal Rebeat
        {
            get
            {
                return _rebeat;
            }

            // decimal.ToString keeps trailing zeros from the value's scale, so 5.00m is written as
            // "5.00" while 5m is written as "5".
            set
            {
                _rebeat = value;
                GetPropiedades.Add(
                        new Propiedades()
                        {
                            prd_nombre = "% REBEAT",
                            datos = value.ToString(),
                        }
                    );
            }
        }
    }
}
