/*
 * Contract requiring insert, delete and update operations, each returning a bool result.
 */
namespace ClassLibrary
{
    public interface IBaseItem
    {
        bool Insert();
        bool Delete();
        bool Update();

    }
}
