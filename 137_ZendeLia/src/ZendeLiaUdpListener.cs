using System;
using System.Windows.Forms;
using System.Management;

using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace ZendeLia
{
  /// <summary>
  /// Binds one UDP socket with address reuse, so other sockets on this machine can listen on the
  /// same address and port.
  /// </summary>
  public class ZendeLiaUdpListener : IDisposable
  {
	 private class UdpState
	 {
		private IPEndPoint _ipEndPoint;
		private UdpClient _udpClient;

		public IPEndPoint IpEndPoint
		{
		   get { return _ipEndPoint; }
		}

		public UdpClient UDPClient
		{
		   get { return _udpClient; }
		}

		public UdpState(IPEndPoint endPoint, UdpClient udpClient)
		{
		   _ipEndPoint = endPoint;
		   _udpClient = udpClient;
		}
	 }


	 public event EventHandler<ListenerReceiveEventArgs> CallbackReceived;

	 private UdpState _currentState;
	 private IPEndPoint _endPoint;
	 private UdpClient _udpClient;

	 /// <summary>
	 /// Creates a new UdpListener object that listens for data on the specified IP address and port.
	 /// </summary>
	 /// <param name="ipAddress">The IP address to listen on. (E.G. "127.0.0.1")</param>
	 /// <param name="port">The port to listen on. (E.G. 33653)</param>
	 public ZendeLiaUdpListener(string ipAddress, int port)
	 {
		// Only this constructor and the IPAddress one reject a port of zero or less; the byte and
		// long overloads pass the port straight to IPEndPoint.
		if (string.IsNullOrWhiteSpace(ipAddress))
		{
		   throw new ArgumentException("Parameter 'ipAddress' cannot be null or empty.", "ipAddress");
		}

		if (port <= 0)
		{
		   throw new ArgumentException("The parameter 'port' has an invalid value.", "port");
		}

		IPAddress ipAddressParsed;
		// If the text does not parse as an IP address, no socket is created and _udpClient stays
		// null, so Start would throw and Dispose does nothing.
		if (IPAddress.TryParse(ipAddress, out ipAddressParsed))
		{
		   _endPoint = new IPEndPoint(ipAddressParsed, port);
		   _udpClient = new UdpClient();
		   // ExclusiveAddressUse and ReuseAddress must be set before Bind; after binding they no
		   // longer affect sharing of the port.
		   _udpClient.ExclusiveAddressUse = false;
		   _udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
		   _udpClient.Client.Bind(_endPoint);
		}
	 }

	 /// <summary>
	 /// Creates a new UdpListener object that listens for data on the specified IP address and port.
	 /// </summary>
	 /// <param name="addressBytes">The IP address to listen on. (E.G. new byte[] {127, 0, 0, 1})</param>
	 /// <param name="port">The port to listen on. (E.G. 33653)</param>
	 public ZendeLiaUdpListener(byte[] addressBytes, int port)
	 {
		IPAddress ipAddress;
		try
		{
		   // IPAddress rejects arrays whose length is neither 4 nor 16; any such failure is
		   // reported as an ArgumentException naming addressBytes.
		   ipAddress = new IPAddress(addressBytes);
		}
		catch
		{
		   throw new ArgumentException("Parameter 'addressBytes' does not represent a valid IP address.", "addressBytes");
		}

		_endPoint = new IPEndPoint(ipAddress, port);
		_udpClient = new UdpClient();
		_udpClient.ExclusiveAddressUse = false;
		_udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
		_udpClient.Client.Bind(_endPoint);
	 }

	 /// <summary>
	 /// Creates a new UdpListener object that listens for data on the specified IP address and port.
	 /// </summary>
	 /// <param name="address">The IP address to listen on. (E.G. 2130706433 [This value is equivalent to IP "127.0.0.1"])</param>
	 /// <param name="port">The port to listen on. (E.G. 33653)</param>
	 public ZendeLiaUdpListener(long address, int port)
	 {
		IPAddress ipAddress;
		try
		{
		   // The long value is read in network byte order from its low four bytes; values outside
		   // the 32-bit range throw and are reported as ArgumentException.
		   ipAddress = new IPAddress(address);
		}
		catch
		{
		   throw new ArgumentException("Parameter 'address' does not represent a valid IP address.", "address");
		}

		_endPoint = new IPEndPoint(ipAddress, port);
		_udpClient = new UdpClient();
		_udpClient.ExclusiveAddressUse = false;
		_udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
		_udpClient.Client.Bind(_endPoint);
	 }

	 /// <summary>
	 /// Creates a new UdpListener object that listens for data on the specified IP address and port.
	 /// </summary>
	 /// <param name="ipAddress">The IP address to listen on.</param>
	 /// <param name="port">The port to listen on. (E.G. 33653)</param>
	 public ZendeLiaUdpListener(IPAddress ipAddress, int port)
	 {
		if (ipAddress == null)
		{
		   throw new ArgumentException("Parameter 'ipAddress' cannot be null.", "ipAddress");
		}

		if (port <= 0)
		{
		   throw new ArgumentException("The parameter 'port' has an invalid value.", "port");
		}

		_endPoint = new IPEndPoint(ipAddress, port);
		_udpClient = new UdpClient();
		_udpClient.ExclusiveAddressUse = false;
		_udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
		_udpClient.Client.Bind(_endPoint);
	 }

	 /// <summary>
	 /// Starts listening for data.
	 /// </summary>
	 public void Start()
	 {
		// Arms exactly one receive; the callback does not call BeginReceive again, so Start must
		// be called once per packet wanted.
		UdpState state = new UdpState(_endPoint, _udpClient);
		// _currentState records the latest request before it is armed, so that a callback from an
		// earlier Start can be told apart and ignored.
		_currentState = state;
		_udpClient.BeginReceive(ReceiveCallback, state);
	 }

	 /// <summary>
	 /// Receive an incoming packet.
	 /// </summary>
	 /// <param name="asyncResult">The asynchronous result object.</param>
	 private void ReceiveCallback(IAsyncResult asyncResult)
	 {
		//Verifies that this callback is for the latest BeginReceive request and not an older orphaned request.
		if (asyncResult.AsyncState == _currentState)
		{
		   // AsyncState is always the UdpState built in Start.
		   UdpClient udpClient = ((UdpState)asyncResult.AsyncState).UDPClient;
		   IPEndPoint ipEndPoint = ((UdpState)asyncResult.AsyncState).IpEndPoint;

		   byte[] bytesReceived = new byte[1];
		   try
		   {
			  // Closing the client in Dispose completes any pending receive, and EndReceive then
			  // throws ObjectDisposedException, which is swallowed here.
			  bytesReceived = udpClient.EndReceive(asyncResult, ref ipEndPoint);

			  //Fires the CallbackReceived event in case anyone is listening.
			  if (CallbackReceived != null)
				 CallbackReceived(this, new ListenerReceiveEventArgs(bytesReceived, ipEndPoint));
		   }
		   catch (ObjectDisposedException)
		   {
			  //DO NOTHING.
		   }
		}
	 }

	 #region IDisposable Members

	 public void Dispose()
	 {
		if (_udpClient == null)
		   return;

		try
		{
		   _udpClient.Close();
		}
		catch (Exception e)
		{
		   ErrorHandler.WriteError("Exception in ZendeLiaUdpListener::Dispose():\n" + e);
		}
	 }

	 #endregion
  }

  /// <summary>
  /// The event arguments for the ZendeLiaUdpListener.CallbackReceived callback.
  /// </summary>
  public class ListenerReceiveEventArgs : EventArgs
  {
	 /// <summary>
	 /// Starts as a one-byte array so BytesReceived is never null, even when null is passed in.
	 /// </summary>
	 private byte[] _bytesReceived = new byte[1];
	 private IPEndPoint _endPoint;

	 public byte[] BytesReceived
	 {
		get { return _bytesReceived; }
	 }

	 public IPEndPoint EndPoint
	 {
		get { return _endPoint; }
	 }

	 public ListenerReceiveEventArgs(byte[] bytesReceived, IPEndPoint endPoint)
	 {
		if (bytesReceived != null)
		{
		   _bytesReceived = bytesReceived;
		}
		_endPoint = endPoint;
	 }
  }
}
