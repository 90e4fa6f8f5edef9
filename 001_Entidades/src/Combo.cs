/*
 * A plain id-and-name pair, both held as text.
 */
namespace Entidades
{
    public partial class Combo
    {
        public string id { get; set; }
        public string nombre { get; set; }
    }
}
