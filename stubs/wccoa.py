# Stand-in for WinCC OA's XML-RPC server: a dict of datapoints.
from xmlrpc.server import SimpleXMLRPCServer
server = SimpleXMLRPCServer(('127.0.0.1', 8080), allow_none=True)
server.register_instance({})
server.serve_forever()
