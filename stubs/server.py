#!/usr/bin/env python3
"""Stand-in for the maker's web site, feedback service and licence server, which can't be had here.

Usage: server.py PORT. Listens on 127.0.0.1 at PORT. A GET serves a page for the web site;
POST /feedback appends the posted product name and text to feedback.log beside this file;
POST /activate always refuses (403 Forbidden): no activation is ever granted.
"""
import os
import sys
import urllib.parse
from http.server import BaseHTTPRequestHandler, HTTPServer

FEEDBACK_LOG = os.path.join(os.path.dirname(os.path.abspath(__file__)), "feedback.log")


class Handler(BaseHTTPRequestHandler):
    def reply(self, code, text):
        body = text.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        self.reply(200, "<html><body><h1>PrinoVex</h1><p>Stand-in for the maker's web site.</p></body></html>")

    def do_POST(self):
        length = int(self.headers.get("Content-Length", 0))
        form = urllib.parse.parse_qs(self.rfile.read(length).decode("utf-8"))
        if self.path == "/feedback":
            with open(FEEDBACK_LOG, "a", encoding="utf-8") as log:
                log.write("product: %s\n%s\n----\n" % (form.get("product", [""])[0], form.get("text", [""])[0]))
            self.reply(200, "Thank you for your feedback.")
        elif self.path == "/activate":
            self.reply(403, "Activation refused.")
        else:
            self.reply(404, "Not found.")


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
