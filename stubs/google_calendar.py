#!/usr/bin/env python3
"""Stand-in for Google Calendar's API v3 events resource (list and insert), for tests and tries.

Usage: python3 google_calendar.py PORT TOKEN
Serves /calendar/v3/calendars/<calendarId>/events on 127.0.0.1:PORT (0 takes a free port) and
prints "listening on PORT" once ready. Events are kept in memory, per calendar. Only requests
that carry "Authorization: Bearer TOKEN" are served; others get 401.
"""
import json
import re
import sys
import uuid
from datetime import datetime, timezone
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

EVENTS_PATH = re.compile(r"^/calendar/v3/calendars/([^/]+)/events$")
calendars = {}


def now():
    return datetime.now(timezone.utc)


def rfc3339(moment):
    return moment.isoformat(timespec="milliseconds").replace("+00:00", "Z")


class Handler(BaseHTTPRequestHandler):
    def reply(self, status, body):
        data = json.dumps(body).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=UTF-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def error(self, status, message):
        self.reply(status, {"error": {"code": status, "message": message}})

    def route(self):
        """The calendar's event list, or None once an error has been sent."""
        if self.headers.get("Authorization") != "Bearer " + self.server.token:
            self.error(401, "Invalid Credentials")
            return None
        match = EVENTS_PATH.match(urlsplit(self.path).path)
        if not match:
            self.error(404, "Not Found")
            return None
        return calendars.setdefault(match.group(1), [])

    def do_GET(self):
        events = self.route()
        if events is None:
            return
        query = parse_qs(urlsplit(self.path).query)
        items = events
        if "updatedMin" in query:
            try:
                since = datetime.fromisoformat(query["updatedMin"][0])
            except ValueError:
                return self.error(400, "Bad Request: updatedMin")
            if since.tzinfo is None:
                since = since.replace(tzinfo=timezone.utc)
            items = [e for e in events if e["_updated"] >= since]
        self.reply(200, {"kind": "calendar#events", "updated": rfc3339(now()),
                         "items": [{k: v for k, v in e.items() if k != "_updated"} for e in items]})

    def do_POST(self):
        events = self.route()
        if events is None:
            return
        try:
            event = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))))
            for edge in ("start", "end"):
                if not (event[edge].get("dateTime") or event[edge].get("date")):
                    raise KeyError(edge)
        except (ValueError, KeyError, AttributeError, TypeError):
            return self.error(400, "Bad Request: an event needs start and end")
        moment = now()
        event = {k: v for k, v in event.items() if v is not None}
        event.update(kind="calendar#event", id=uuid.uuid4().hex, status="confirmed",
                     created=rfc3339(moment), updated=rfc3339(moment), _updated=moment)
        events.append(event)
        self.reply(200, {k: v for k, v in event.items() if k != "_updated"})

    def log_message(self, *args):
        pass


def main():
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    server.token = sys.argv[2]
    print("listening on %d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
