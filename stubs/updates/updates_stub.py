#!/usr/bin/env python3
"""Stand-in for the update server UpdateService (010_WeltenoHost) reads: the manifest
<prefix>/latest.json, its detached signature latest.json.sig and the package it names.

The real manifest is signed with the publisher's key, which is not here: this stand-in cannot sign,
so the signature it serves is a placeholder and the program must refuse the manifest for it.
Serves on 127.0.0.1 only, over plain HTTP: the program only takes an HTTPS address, so a test hands
UpdateService an HttpMessageHandler that delivers its requests here.
Start:  python3 stubs/updates/updates_stub.py [--port 8771] [--version 99.0.0]
Prints "listening <port>" once ready (--port 0 picks a free port).
"""
import argparse, hashlib, json, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

PLATFORMS = ["win-x64", "win-arm64", "osx-x64", "osx-arm64", "linux-x64", "linux-arm64"]

def build(version):
    package = ("stand-in package for version %s\n" % version).encode()
    name = "squirrelx-%s.tar.gz" % version
    manifest = json.dumps({"version": version, "channel": "release", "notes": "stand-in release",
                           "packages": {p: {"file": name, "sha256": hashlib.sha256(package).hexdigest(),
                                            "size": len(package)} for p in PLATFORMS}}).encode()
    signature = b"not signed: the publishing key is not available to this stand-in"
    return {"latest.json": manifest, "latest.json.sig": signature, name: package}

class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def log_message(self, fmt, *args):
        sys.stderr.write("updates-stub: " + fmt % args + "\n")

    def do_GET(self):
        body = self.server.files.get(self.path.split("?")[0].rsplit("/", 1)[-1])
        if body is None:
            self.send_error(404)
            return
        self.send_response(200)
        self.send_header("Content-Type", "application/octet-stream")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

def main():
    parser = argparse.ArgumentParser(description="update server stand-in")
    parser.add_argument("--port", type=int, default=8771)
    parser.add_argument("--version", default="99.0.0")
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.daemon_threads = True
    server.files = build(args.version)
    print("listening %d" % server.server_port, flush=True)
    server.serve_forever()

if __name__ == "__main__":
    main()
