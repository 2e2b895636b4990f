/*
 * Contract for types that expose a settable Guid Id.
 */
using System;

namespace DORLELIO.Shared.Core.Interfaces
{
    public interface IId
    {
        Guid Id { get; set; }
    }
}
