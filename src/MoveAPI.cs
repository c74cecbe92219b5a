/*
 * Tracks which room the mover is in, was in and is heading to, using rooms from RoomMgr and door
 * messages. MoveToNextRoom picks a neighbour of the current room, avoiding a return to the
 * previous room, activates both rooms' doors and starts a position move. The door message handler
 * then updates the current and previous rooms and raises the exit and enter events.
 */
using System.Collections.Generic;
using DG.Tweening;
using Pathfinding;
using UnityEngine;
using com.alriro.lib.core;
using Delegate = System.Delegate;
using IxdeZo.Map;
using IxdeZo.Map.Message;
using System;
using System.Linq;
using Random = UnityEngine.Random;

public static class MoveAPI
{
    static RoomObj[] _rooms;
    public static RoomObj _previouRoom;
    public static RoomObj _currentRoom;
    public static RoomObj _targetRoom;

    public static Action OnExitCurrentRoom;
    public static Action OnEnterRoom;

    /// <summary>
    /// Takes a snapshot of the registered rooms, so call it after the rooms have run Awake. Rooms
    /// added later are never picked by the random room helpers.
    /// </summary>
    public static void Initialize()
    {
        MessagingSystem.Instance.AttachListener(typeof(DoorMessage), DoorMessageHandler);
        _rooms = RoomMgr.GetArray();
    }

    public static Vector3 GetBornPointByRandomRoom()
    {
        var room = GetRandomRoom();
        _currentRoom = room;
        return room.transform.position;
    }

    public static Vector3 GetRandomRoomPoint()
    {
        var room = GetRandomRoom();
        return room.transform.position;
    }

    public static Vector3[] MoveToNextRoom(MoveCpt moveCpt)
    {
        var room =  GoToNextRoomWhereTryNot(_previouRoom);
        room.EnableDoors();
        _currentRoom.EnableDoors();
        moveCpt.Move2Position(room.transform.position);
        _targetRoom = room;
        return GenPosAround(room.transform.position, 1.65f,7);
    }

    public static Vector3[] GetNextRoomPos(MoveCpt moveCpt)
    {
        var room = GoToNextRoomWhereTryNot(_previouRoom);
        _currentRoom = room;
        return GenPosAround(room.transform.position, 1.65f,7);
    }

    public static Vector3 GetJumpPos()
    {
        return _currentRoom.transform.position;
    }

    public static void ResumeMoveToNext(MoveCpt moveCpt)
    {
        moveCpt.Move2Position(_targetRoom.transform.position);
    }

    /// <summary>
    /// Spreads num points evenly on a circle in the XZ plane, each pushed out by a random 20 to 99
    /// hundredths of range. With range 1.65, each point lies between 0.33 and about 1.63 from
    /// center; num 1 returns only the center.
    /// </summary>
    public static Vector3[] GenPosAround(Vector3 center, float range, int num)
    {
        var lst = new List<Vector3>();
        if (num == 1)
        {
            lst.Add(center);
            return lst.ToArray();
        }
        for (int i = 0; i < num; i++)
        {
            lst.Add(new Vector3(Mathf.Cos(Mathf.PI * 2 / num * i), 0, Mathf.Sin(Mathf.PI * 2 / num * i)));
        }
        return lst.Select(dir => Random.Range(20, 100) * dir * range / 100 + center).ToArray();
    }

    static RoomObj GoToNextRoomWhereTryNot(RoomObj previouRoom)
    {
        var nextRoom = _currentRoom.GetNextRoom(previouRoom);
        return nextRoom;
    }

    static RoomObj GetRandomRoom()
    {
        return _rooms[Random.Range(0, _rooms.Length)];
    }

    static bool DoorMessageHandler(BaseMessage baseMessage)
    {
        DoorMessage doorMessage = baseMessage as DoorMessage;
        // Leaving: a door of the current room deactivates that room's doors and moves it to
        // previous. No room is current until another room's door is used.
        if (_currentRoom != null)
        {
            doorMessage.Door.Room.EnableDoors(false);
            if (doorMessage.Door.Room == _currentRoom)
            {
                if(OnExitCurrentRoom != null)
                    OnExitCurrentRoom();
                _previouRoom = _currentRoom;
                _currentRoom = null;
                return true;
            }
        }
        // Entering: a door of any other room, or any door while no room is current, makes that
        // room current with its doors deactivated.
        if (doorMessage.Door.Room != _currentRoom)
        {
            doorMessage.Door.Room.EnableDoors(false);
            _currentRoom = doorMessage.Door.Room;
            if(OnEnterRoom != null)
                OnEnterRoom();
        }

        return true;
    }
}
