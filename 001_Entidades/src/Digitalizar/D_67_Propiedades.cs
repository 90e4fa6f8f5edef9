/*
 * Builds Propiedades entries for promotion data. Each setter stores its value and appends an entry
 * labelled with a fixed name, with the two dates formatted as yyyy/MM/dd text. Entries accumulate
 * in setter call order, and repeat assignments add duplicates.
 */
using System;
using System.Collections.Generic;

namespace Entidades.Digitalizar
{
    public class D_67_Propiedades
    {
        string _id_promocion;
        string _nombre_promocion;
        DateTime _fecha_inicio_promocion;
        DateTime _fecha_fin_promocion;

        List<Propiedades> _getPropiedades = new List<Propiedades>();
        public string ID_Promocion
        {
            get { return _id_promocion; }
            set
            {
                _id_promocion = value;
                // value.ToString() runs after the field is set, so a null string is stored and
                // then throws NullReferenceException without adding the entry; the name setter
                // behaves the same.
                GetPropiedades.Add(
                        new Propiedades()
                        {
                            prd_nombre = "ID PROMOCION",
                            datos = value.ToString(),
                        }
                        );
            }
        }
        public string Nombre_Promocion
        {
            get { return _nombre_promocion; }
            set { 
                _nombre_promocion = value;

                GetPropiedades.Add(
                     new Propiedades()
                     {
                         prd_nombre = "NOMBRE DE LA PROMOCION",
                         datos = value.ToString()
                     }
                     );

            }
        }
        public DateTime Fecha_Inicio_Promocion
        {
            get { return _fecha_inicio_promocion; }
            set
            {
                _fecha_inicio_promocion = value;

                GetPropiedades.Add(
              new Propiedades()
              {
                  prd_nombre = "FECHA INICIO DE PROMOCION",
                  datos = value.ToString("yyyy/MM/dd")
              }
              );

            }
        }
        public DateTime Fecha_Fin_Promocion
        {
            get { return _fecha_fin_promocion; }
            set { 
                _fecha_fin_promocion = value;

                // Formats the field just assigned, which equals value, so the result matches the
                // other date setter; the slash follows the current culture's date separator.
                GetPropiedades.Add(
              new Propiedades()
              {
                  prd_nombre = "FECHA FIN PROMOCION",
                  datos = _fecha_fin_promocion.ToString("yyyy/MM/dd")
              }
              );

            }
        }

        /// <summary>
        /// Assigning null here makes every later setter throw, since each one appends through this
        /// getter.
        /// </summary>
        public List<Propiedades> GetPropiedades
        {
            get { return _getPropiedades; }
            set { _getPropiedades = value; }
        }
    }
}
