#!/usr/bin/env python3
"""Stand-in for the TVMaze and TheTVDB (v4) web APIs, which can't be reached here.

It answers, on 127.0.0.1, from the shows in shows.json beside it:
  TVMaze:  GET /tvmaze/search/shows?q=NAME, GET /tvmaze/shows/ID?embed=episodes
  TheTVDB: POST /tvdb/login {"apikey": KEY} for a bearer token, which the other two require:
           GET /tvdb/search?query=NAME&type=series, GET /tvdb/series/ID/episodes/default
A search finds the shows with a word of the name asked; an unknown id or path gets 404.
Usage: python3 stubs/tvserver.py [PORT]  (0, the default, takes a free port; the port is printed)
"""
import json
import os
import re
import secrets
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "shows.json"), encoding="utf-8") as data:
    SHOWS = json.load(data)
TOKENS = set()


def words(text):
    return set(re.findall(r"[a-z0-9]+", text.lower()))


def search(service, name):
    return [show for show in SHOWS if show[service] is not None and words(name) & words(show["name"])]


def find(service, show_id):
    return next((show for show in SHOWS if show[service] is not None and str(show[service]) == show_id), None)


def episodes(show):
    return [(int(season), number, name) for season, names in show["seasons"].items() for number, name in enumerate(names, 1)]


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body):
        data = json.dumps(body).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        url = urlsplit(self.path)
        query = {key: values[0] for key, values in parse_qs(url.query).items()}
        parts = url.path.strip("/").split("/")
        if parts[0] == "tvmaze":
            if parts[1:] == ["search", "shows"]:
                return self.answer(200, [{"score": 1.0, "show": {"id": show["tvmaze"], "name": show["name"]}} for show in search("tvmaze", query.get("q", ""))])
            show = find("tvmaze", parts[2]) if len(parts) == 3 and parts[1] == "shows" else None
            if show:
                # TVMaze has no season 0: its specials sit in a season with no episode number.
                return self.answer(200, {"id": show["tvmaze"], "name": show["name"], "_embedded": {"episodes": [
                    {"season": season or 1, "number": number if season else None, "name": name} for season, number, name in episodes(show)]}})
        elif parts[0] == "tvdb":
            if self.headers.get("Authorization", "").replace("Bearer ", "", 1) not in TOKENS:
                return self.answer(401, {"status": "failure", "message": "Unauthorized"})
            if parts[1:] == ["search"]:
                return self.answer(200, {"status": "success", "data": [{"tvdb_id": str(show["tvdb"]), "name": show["name"], "type": "series"} for show in search("tvdb", query.get("query", ""))]})
            show = find("tvdb", parts[2]) if len(parts) == 5 and parts[1] == "series" and parts[3:] == ["episodes", "default"] else None
            if show:
                return self.answer(200, {"status": "success", "data": {"series": {"id": show["tvdb"], "name": show["name"]}, "episodes": [
                    {"seasonNumber": season, "number": number, "name": name} for season, number, name in episodes(show)]}})
        self.answer(404, {"status": "failure", "message": "Not Found"})

    def do_POST(self):
        if self.path == "/tvdb/login":
            try:
                key = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0)))).get("apikey")
            except ValueError:
                key = None
            if key:
                token = secrets.token_hex(16)
                TOKENS.add(token)
                return self.answer(200, {"status": "success", "data": {"token": token}})
            return self.answer(401, {"status": "failure", "message": "Unauthorized"})
        self.answer(404, {"status": "failure", "message": "Not Found"})

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 0), Handler)
    print(server.server_address[1], flush=True)
    server.serve_forever()
