# Stand-in for the zalbelia.example download server, reached as an HTTP proxy (http_proxy):
# python3 stubs/server.py PORT DIR answers each requested URL with the file at its path under DIR.
import functools, sys, urllib.parse
from http.server import HTTPServer, SimpleHTTPRequestHandler


class Handler(SimpleHTTPRequestHandler):
    def do_GET(self):
        self.path = urllib.parse.urlsplit(self.path).path
        super().do_GET()


HTTPServer(("127.0.0.1", int(sys.argv[1])), functools.partial(Handler, directory=sys.argv[2])).serve_forever()
