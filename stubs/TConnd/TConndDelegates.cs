// Stand-in for the TConnd client: the callbacks of a connection (connected; failed or lost, with an error code).
public delegate void TConndSocketEventDelegate();

// errorCode is a System.Net.Sockets.SocketError value.
public delegate void TConndSocketErrorHandleDelegate(int errorCode);
