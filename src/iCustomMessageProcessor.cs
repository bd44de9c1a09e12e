/*
 * Interface for handlers that take a string packet type plus zero or more arguments passed through
 * params.
 */
using System;
using UnityEngine;
using Fathom.Network;

public interface iCustomMessageProcessor
{
	void ProcessCustomMessage(string packetType, params System.Object[] parameters);
}
