/*
 * Declares a chat backend that turns a message history and a version into a reply.
 */
using System;
using System.Threading.Tasks;

namespace Domain
{
    public interface IChatApi
    {
        Task<string> GetResponse(Message[] messages, Guid version);
    }
}
