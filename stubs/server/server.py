#!/usr/bin/env python3
"""Stand-in for the game-archive server named by ObvaLin's `server` setting (the default host,
www.gamearchive.example, is a placeholder): it serves maps, game patches and client updates over
HTTP on 127.0.0.1, answering from the files in a folder.

    python3 stubs/server/server.py <folder> <port> [--rate BYTES_PER_SECOND]

Point the program at it with `server=127.0.0.1:<port>` in obvalin.settings. The folder holds:
    maps/<ver>;<checksum>.w3x   a map; <checksum> is its checksum for game version 1.<ver>
    gamepatch/<NN>.zip          the game patch 1.NN
    client/version.xml          the update manifest (ClientVersion XML); the other files under
                                client/ are the update's files
Paths served (<ext> is the `extension` setting; any suffix is taken):
    /map/list.<ext>[?startTick=T]         "<ver>:<checksum>\\r\\n" for each map changed after T
                                          (.NET ticks, local time)
    /map/<ver>;<checksum>/exist.<ext>     "true" or "false"
    /map/<ver>;<checksum>/download.<ext>  the map file (404 when there is none)
    /gamepatch/<NN>/download.<ext>        the patch zip, from the offset of "Range: bytes=N-"
    /client/version.<ext>                 client/version.xml
    /client/<path>                        client/<path>
--rate slows every answer down to that many bytes a second, so progress and cancel can be seen.
"""
import datetime
import os
import re
import sys
import time
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

ROOT = None
RATE = 0


def dotnet_ticks(mtime):
	delta = datetime.datetime.fromtimestamp(mtime) - datetime.datetime(1, 1, 1)
	return (delta.days * 86400 + delta.seconds) * 10000000 + delta.microseconds * 10


def maps():
	"""(version, checksum, path) of each map held."""
	folder = os.path.join(ROOT, "maps")
	result = []
	if os.path.isdir(folder):
		for name in sorted(os.listdir(folder)):
			m = re.match(r"^(\d+);(-?\d+)\.w3[xm]$", name, re.I)
			if m:
				result.append((int(m.group(1)), int(m.group(2)), os.path.join(folder, name)))
	return result


def find_map(checksum):
	for ver, cs, path in maps():
		if cs == checksum:
			return path
	return None


class Handler(BaseHTTPRequestHandler):
	protocol_version = "HTTP/1.1"

	def do_GET(self):
		url = urllib.parse.urlsplit(self.path)
		path = urllib.parse.unquote(url.path)
		query = urllib.parse.parse_qs(url.query)
		m = re.match(r"^/map/list\.\w+$", path)
		if m:
			start = int(query.get("startTick", ["0"])[0])
			lines = ["%d:%d\r\n" % (ver, cs) for ver, cs, p in maps() if dotnet_ticks(os.path.getmtime(p)) > start]
			return self.send_bytes("".join(lines).encode("utf-8"), "text/plain; charset=utf-8")
		m = re.match(r"^/map/(\d+);(-?\d+)/(exist|download)\.\w+$", path)
		if m:
			found = find_map(int(m.group(2)))
			if m.group(3) == "exist":
				return self.send_bytes(b"true" if found else b"false", "text/plain")
			return self.send_file(found, "application/octet-stream", False)
		m = re.match(r"^/gamepatch/(\d+)/download\.\w+$", path)
		if m:
			return self.send_file(os.path.join(ROOT, "gamepatch", m.group(1) + ".zip"), "application/zip", True)
		m = re.match(r"^/client/version\.\w+$", path)
		if m:
			return self.send_file(os.path.join(ROOT, "client", "version.xml"), "text/xml", False)
		m = re.match(r"^/client/(.+)$", path)
		if m and ".." not in m.group(1).split("/"):
			return self.send_file(os.path.join(ROOT, "client", *m.group(1).split("/")), "application/octet-stream", False)
		self.send_error(404)

	def send_file(self, path, content_type, ranges):
		if path is None or not os.path.isfile(path):
			return self.send_error(404)
		with open(path, "rb") as f:
			data = f.read()
		start = 0
		m = re.match(r"^bytes=(\d+)-$", self.headers.get("Range", "")) if ranges else None
		if m:
			start = int(m.group(1))
			if start >= len(data):
				self.send_response(416)
				self.send_header("Content-Range", "bytes */%d" % len(data))
				self.send_header("Content-Length", "0")
				self.end_headers()
				return
		self.send_bytes(data, content_type, start)

	def send_bytes(self, data, content_type, start=None):
		if start is None:
			self.send_response(200)
		else:
			self.send_response(206 if start > 0 else 200)
			self.send_header("Accept-Ranges", "bytes")
			if start > 0:
				self.send_header("Content-Range", "bytes %d-%d/%d" % (start, len(data) - 1, len(data)))
			data = data[start:]
		self.send_header("Content-Type", content_type)
		self.send_header("Content-Length", str(len(data)))
		self.end_headers()
		try:
			if RATE <= 0:
				self.wfile.write(data)
				return
			chunk = max(1, RATE // 10)
			for i in range(0, len(data), chunk):
				self.wfile.write(data[i:i + chunk])
				self.wfile.flush()
				time.sleep(0.1)
		except (BrokenPipeError, ConnectionResetError):
			pass


def main():
	global ROOT, RATE
	args = sys.argv[1:]
	if "--rate" in args:
		i = args.index("--rate")
		RATE = int(args[i + 1])
		del args[i:i + 2]
	if len(args) != 2:
		sys.exit(__doc__)
	ROOT = os.path.abspath(args[0])
	server = ThreadingHTTPServer(("127.0.0.1", int(args[1])), Handler)
	print("serving %s on http://127.0.0.1:%d/" % (ROOT, server.server_address[1]), flush=True)
	server.serve_forever()


if __name__ == "__main__":
	main()
