/*
 * Int-backed keys for four values: username, language, token, port.
 */
namespace DataProService
{
    internal enum GLOBAL_MEMORY_TYPE : int
    {
        USERNAME = 0,
        LANGUAGE = 1,
        TOKEN = 2,
        PORT = 3,
    }
}
