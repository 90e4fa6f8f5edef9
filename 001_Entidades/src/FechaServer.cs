/*
 * Wraps one DateTime, Fechasrvr, which reads DateTime.MinValue until it is set.
 */
using System;

namespace Entidades
{
    public partial class FechaServer
    {
        public DateTime Fechasrvr { get; set; }
    }
}
