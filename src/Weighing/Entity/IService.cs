/*
 * Defines a service that can be started and stopped, raising Exception events carrying
 * MessageArgs.
 */
using System;
using Weighing.Comm;
namespace Weighing.Entity
{   
    public interface IService
    {
        void Start();
        void Stop();
        event EventHandler<MessageArgs> Exception;
    }
}
