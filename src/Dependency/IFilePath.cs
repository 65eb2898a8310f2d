/*
 * Contract exposing GetPath and GetLenguages, each returning a string.
 */
namespace CalriRix.Dependency
{
    public interface IFilePath
    {
        string GetPath();
        string GetLenguages();
    }
}
