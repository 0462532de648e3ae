namespace Tcc_UserLibriary
{
    /// <summary>
    /// Marks a data-management form. FormBaseInfo and Form_Tcc_GeneralInfo both take it, and
    /// Form_Tcc_GeneralInfo declares none of FormBaseInfo's mode members, so it carries none.
    /// </summary>
    public interface IFormDataMng
    {
    }
}
