#!/usr/bin/env python3
# STAND-IN for the update servers (http://app.updates.example and http://www.app.example) that
# Wup asks for "<name>/ftp/<name>.exe" and "_Update/ftp/Check Update.exe". It serves the files of a
# folder, with their real Last-Modified dates, to requests sent to it as an HTTP proxy: the program
# is pointed at it with http_proxy=http://127.0.0.1:<port>, and the host of each URL is left aside.
# Usage: update_server.py <folder> [port, default 8080]
import functools, http.server, sys, urllib.parse


class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        # A proxy receives the absolute URL in the request line.
        return super().translate_path(urllib.parse.urlsplit(path).path)


if __name__ == "__main__":
    folder = sys.argv[1]
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 8080
    handler = functools.partial(Handler, directory=folder)
    http.server.ThreadingHTTPServer(("127.0.0.1", port), handler).serve_forever()
