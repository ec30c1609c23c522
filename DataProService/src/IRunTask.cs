/*
 * Contract for asynchronous work started through the task Run returns.
 */
using System.Threading.Tasks;

namespace DataProService
{
    public interface IRunTask
    {
        Task Run();
    }
}
