namespace Entidades
{
    /// <summary>
    /// Brand of an article; the code only passes lists of it on.
    /// </summary>
    public partial class tbl_marca
    {
    }
}
