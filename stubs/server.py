#!/usr/bin/env python3
"""Stand-in for the program's web server, https://www.zennelin.example, on this machine.

Usage: server.py PORT DIR

It listens on 127.0.0.1:PORT as the HTTP proxy that the program's proxy settings name. A CONNECT
to www.zennelin.example:443 is answered with TLS, using a certificate for that name that it makes
in DIR at its first start (DIR/cert.pem, to be trusted with `cert-sync --user`); plain http requests are
answered too. It serves the files in stubs/data (repositories.json, the package lists,
version.json), or in their place a file of the same name in DIR/data (where a test puts its own),
the package files named in data/files.json (each a small stand-in program, padded to the size
given there, sent in slow chunks), and stores each bug report POSTed to /amt/bugreport as a file
in DIR/reports.
"""
import json
import os
import ssl
import subprocess
import sys
import time
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HOST = "www.zennelin.example"
DATA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "data")
CHUNK = 64 * 1024
CHUNK_DELAY = 0.1  # seconds between chunks: about 640 KB/s


class Handler(BaseHTTPRequestHandler):
    def do_CONNECT(self):
        if self.path != HOST + ":443":
            self.send_error(502, "Only " + HOST + ":443 is served here")
            return
        self.send_response(200, "Connection established")
        self.end_headers()
        try:
            tls = self.server.tls.wrap_socket(self.connection, server_side=True)
        except (ssl.SSLError, OSError):
            return
        # The requests inside the tunnel are handled like plain ones.
        Handler(tls, self.client_address, self.server)
        self.close_connection = True

    def route(self):
        url = urllib.parse.urlsplit(self.path)
        if url.netloc and url.hostname != HOST:
            self.send_error(502, "Only " + HOST + " is served here")
            return None
        return url.path

    def do_GET(self):
        path = self.route()
        if path is None:
            return
        if path.startswith("/amt/files/"):
            self.send_package(path[len("/amt/files/"):])
        elif path.startswith("/amt/") and (data := self.data_file(path[5:])):
            with open(data, "rb") as f:
                self.send_body(f.read(), "application/json")
        else:
            self.send_error(404)

    def data_file(self, name):
        """DIR/data/NAME, else stubs/data/NAME; None when neither is a file."""
        for folder in (self.server.data, DATA):
            if "/" not in name and os.path.isfile(os.path.join(folder, name)):
                return os.path.join(folder, name)
        return None

    def do_POST(self):
        path = self.route()
        if path is None:
            return
        if path != "/amt/bugreport":
            self.send_error(404)
            return
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        fields = urllib.parse.parse_qs(body, keep_blank_values=True)
        name = os.path.join(self.server.reports, "report-%s-%d.txt" % (time.strftime("%Y%m%d-%H%M%S"), time.monotonic_ns()))
        with open(name, "w", encoding="utf-8") as f:
            for key, values in fields.items():
                f.write("%s:\n%s\n\n" % (key, "\n".join(values)))
        print("bug report stored: " + name, flush=True)
        self.send_body(b"OK", "text/plain")

    def send_package(self, name):
        with open(os.path.join(DATA, "files.json"), encoding="utf-8") as f:
            sizes = json.load(f)
        if name not in sizes:
            self.send_error(404)
            return
        content = self.server.program + bytes(max(0, sizes[name] - len(self.server.program)))
        self.send_response(200)
        self.send_header("Content-Type", "application/octet-stream")
        self.send_header("Content-Length", str(len(content)))
        self.end_headers()
        try:
            for start in range(0, len(content), CHUNK):
                self.wfile.write(content[start:start + CHUNK])
                self.wfile.flush()
                time.sleep(CHUNK_DELAY)
        except (BrokenPipeError, ConnectionResetError, ssl.SSLError):
            pass  # the program skipped or cancelled the download

    def send_body(self, body, content_type):
        self.send_response(200)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    port, folder = int(sys.argv[1]), sys.argv[2]
    reports = os.path.join(folder, "reports")
    os.makedirs(reports, exist_ok=True)
    cert, key = os.path.join(folder, "cert.pem"), os.path.join(folder, "key.pem")
    if not os.path.exists(cert):
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "30",
                        "-keyout", key, "-out", cert, "-subj", "/CN=" + HOST,
                        "-addext", "subjectAltName=DNS:" + HOST], check=True, capture_output=True)
    # Each package file is the stand-in program for a downloaded tool, so Run can start it.
    program = os.path.join(folder, "tool.exe")
    subprocess.run(["mcs", "-out:" + program, os.path.join(os.path.dirname(DATA), "tool.cs")], check=True, capture_output=True)

    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    server.daemon_threads = True
    server.tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    server.tls.load_cert_chain(cert, key)
    server.reports = reports
    server.data = os.path.join(folder, "data")
    with open(program, "rb") as f:
        server.program = f.read()
    print("serving %s on 127.0.0.1:%d; certificate %s; bug reports in %s" % (HOST, port, cert, reports), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
