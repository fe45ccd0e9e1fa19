/*
 * Four categories with no explicit values, so First is 0 through Fourth is 3.
 */
namespace ClassLibrary
{
    public enum TempCategory
    {
        First,Second,Third,Fourth
    }

}
