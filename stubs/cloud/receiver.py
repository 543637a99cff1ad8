#!/usr/bin/env python3
"""Stand-in for the vendor's live-score upload, https://www.evvidex.example/cloud/upload.php.

An HTTPS server on port 443 that accepts the form that ToCloud posts and prints its fields, one
upload a line, as name=value pairs separated by tabs. At its start it makes a self-signed
certificate for www.evvidex.example, cert.pem and key.pem, in the folder given as its argument.
"""
import http.server
import os
import ssl
import subprocess
import sys
import urllib.parse

folder = sys.argv[1] if len(sys.argv) > 1 else "."
cert, key = os.path.join(folder, "cert.pem"), os.path.join(folder, "key.pem")
subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "30",
                "-subj", "/CN=www.evvidex.example", "-addext", "subjectAltName=DNS:www.evvidex.example",
                "-keyout", key, "-out", cert], check=True, capture_output=True)


class Upload(http.server.BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        fields = urllib.parse.parse_qsl(body, keep_blank_values=True)
        print("\t".join("%s=%s" % field for field in fields), flush=True)
        self.send_response(200)
        self.send_header("Content-Length", "2")
        self.end_headers()
        self.wfile.write(b"OK")

    def log_message(self, *args):
        pass


server = http.server.ThreadingHTTPServer(("127.0.0.1", 443), Upload)
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(cert, key)
server.socket = context.wrap_socket(server.socket, server_side=True)
print("receiving on https://www.evvidex.example/", file=sys.stderr, flush=True)
server.serve_forever()
