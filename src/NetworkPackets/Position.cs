/*
 * A position packet for one piece, stamped with Time.time in seconds when it is built.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace NetworkPackets
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	public struct Position
	{
		public int id;
		public int otherId;
		public Vector3Serializer place;
		public int velCheck;
		public float TS;

		public Position(GamePiece gp, int velCheck)
		{
			id = gp.id;
			// This constructor always sets otherId to 0.
			otherId = 0;
			place = new Vector3Serializer();
			place.Fill(gp.transform.position);
			this.velCheck = velCheck;
			TS = Time.time;
		}

		public Position(int id, int otherId)
		{
			this.id = id;
			this.otherId = otherId;
			// place is never filled here; only the ids and the time are set.
			place = new Vector3Serializer();
			velCheck = 0;
			TS = Time.time;
		}
	}
}
