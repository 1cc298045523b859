// Stand-in for the Google Play Games plug-in's realtime multiplayer (GooglePlayGames.BasicApi.Multiplayer):
// a quick match joins one peer that sends back every message it receives (a mirror of the player). The room
// connects, and messages arrive, on later frames. GAME_PVP_PEER=none: nobody joins (the match never connects).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public interface RealTimeMultiplayerListener
	{
		void OnRoomConnected(bool success);
		void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data);
	}

	public interface IRealTimeMultiplayerClient
	{
		void CreateQuickGame(uint minOpponents, uint maxOpponents, uint variant, RealTimeMultiplayerListener listener);
		void SendMessageToAll(bool reliable, byte[] data);
		void LeaveRoom();
	}

	class RealTimeClient : IRealTimeMultiplayerClient
	{
		// A frame pump: what is queued in one frame is handed over in a later one.
		class Frames : MonoBehaviour
		{
			public RealTimeClient client;
			void Update() { client._deliver(); }
		}

		const string PEER_ID = "mirror";

		RealTimeMultiplayerListener _listener;
		bool _isConnected;
		readonly List<KeyValuePair<int, Action>> _queue = new List<KeyValuePair<int, Action>>();
		Frames _frames;

		void _later(Action action)
		{
			if (_frames == null)
			{
				// none yet, or the host was reset: what was queued for the old scene is dropped
				_queue.Clear();
				_frames = new GameObject("GooglePlayGames.RealTime").AddComponent<Frames>();
				_frames.client = this;
			}
			_queue.Add(new KeyValuePair<int, Action>(Host.frameCount, action));
		}

		void _deliver()
		{
			foreach (var item in _queue.ToArray())
			{
				if (item.Key >= Host.frameCount) continue;
				_queue.Remove(item);
				item.Value();
			}
		}

		public void CreateQuickGame(uint minOpponents, uint maxOpponents, uint variant, RealTimeMultiplayerListener listener)
		{
			_queue.Clear();
			_listener = listener;
			_isConnected = false;
			if (Environment.GetEnvironmentVariable("GAME_PVP_PEER") == "none")
				return;
			_later(() => { _isConnected = true; listener.OnRoomConnected(true); });
		}

		public void SendMessageToAll(bool reliable, byte[] data)
		{
			if (!_isConnected) return;
			var listener = _listener;
			byte[] copy = (byte[])data.Clone();
			_later(() => { if (_isConnected && _listener == listener) listener.OnRealTimeMessageReceived(reliable, PEER_ID, copy); });
		}

		public void LeaveRoom()
		{
			_isConnected = false;
			_listener = null;
			_queue.Clear();
		}
	}
}
