using System;
using System.Collections.Generic;
using Zalvotia.Ics.TestRoom.Enums;

namespace Zalvotia.Ics.TestRoom;

public abstract class TestRoomEntity
{
    public Guid Id { get; set; }
}

/// <summary>
/// A test record as the record services list it: by state, newest first.
/// </summary>
public interface ITestRoomRecord
{
    DateTime RecordTime { get; }
    WRecordState State { get; }
}

/// <summary>
/// Thrown when no entity has the requested id; <see cref="Controllers.TestRoomNotFoundFilter"/> answers 404.
/// </summary>
public class EntityNotFoundException : KeyNotFoundException
{
    public EntityNotFoundException(Type entityType, Guid id) : base($"There is no {entityType.Name} with id {id}.")
    {
    }
}
