#!/usr/bin/env python3
"""Stand-in for NetSuite's SOAP web service (2008_2 platform): login, add, search, get, delete.

Usage: python3 netsuite.py PORT ACCOUNT EMAIL PASSWORD ROLE
Serves SOAP 1.1 on 127.0.0.1:PORT (0 takes a free port) at any path and prints "listening on PORT"
once ready. login takes only the passport given on the command line and sets a session cookie;
the other operations need that session. Records are kept in memory with an internalId each and
the time they were added; a search gives the stored records of its kind, those added on or after
the time of its basic modified or lastModifiedDate criterion (operator onOrAfter) where it has one;
a stored file gets its mediaTypeName from its name's extension. A refused login or an unknown
session gives a SOAP fault; an unknown id, or a file whose name its folder already holds, an
unsuccessful status.
"""
import itertools
import secrets
import sys
import xml.etree.ElementTree as ET
from datetime import datetime, timezone
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
XSI = "http://www.w3.org/2001/XMLSchema-instance"
MESSAGES = "urn:messages_2008_2.platform.webservices.netsuite.com"
CORE = "urn:core_2008_2.platform.webservices.netsuite.com"
KINDS = {  # record type: (namespace, search type, RecordType value)
    "File": ("urn:filecabinet_2008_2.documents.webservices.netsuite.com", "FileSearch", "file"),
    "Contact": ("urn:relationships_2008_2.lists.webservices.netsuite.com", "ContactSearch", "contact"),
    "CalendarEvent": ("urn:scheduling_2008_2.activities.webservices.netsuite.com", "CalendarEventSearch", "calendarEvent"),
}
MEDIA_TYPES = {"doc": "Word File", "ppt": "PowerPoint File", "xls": "Excel File", "pdf": "PDF File",
               "txt": "Plain Text File"}
for prefix, namespace in (("soapenv", SOAP), ("xsi", XSI), ("platformCore", CORE)):
    ET.register_namespace(prefix, namespace)

sessions = set()
records = {}  # internalId: (record type, child elements, time added)
ids = itertools.count(1)


def local(name):
    return name.rsplit("}", 1)[-1].rsplit(":", 1)[-1]


def child(element, name):
    return next((c for c in element if local(c.tag) == name), None)


def status(ok, message="", code="INVALID_KEY_OR_REF"):
    if ok:
        return '<platformCore:status isSuccess="true"/>'
    return ('<platformCore:status isSuccess="false"><platformCore:statusDetail type="ERROR">'
            '<platformCore:code>%s</platformCore:code><platformCore:message>%s'
            '</platformCore:message></platformCore:statusDetail></platformCore:status>' % (code, escape(message)))


def text(element, name):
    return getattr(child(element, name), "text", None)


def folder_id(children):
    folder = child(children, "folder")
    return folder.get("internalId") if folder is not None else None


def modified_since(search_record):
    """The time of the search's basic date criterion, or None when it has none."""
    basic = child(search_record, "basic")
    for field in basic if basic is not None else []:
        if local(field.tag) in ("modified", "lastModifiedDate"):
            if field.get("operator") != "onOrAfter":
                raise Fault("Unsupported operator %s" % field.get("operator"))
            return datetime.fromisoformat(text(field, "searchValue")).astimezone()
    return None


def record_xml(tag, internal_id):
    kind, children, _ = records[internal_id]
    return '<%s xsi:type="r:%s" xmlns:r="%s" internalId="%s">%s</%s>' % (
        tag, kind, KINDS[kind][0], internal_id,
        "".join(ET.tostring(c, encoding="unicode") for c in children), tag)


def base_ref(internal_id, kind):
    return ('<platformCore:baseRef xsi:type="platformCore:RecordRef" internalId="%s" type="%s"/>'
            % (internal_id, KINDS[kind][2]))


class Fault(Exception):
    pass


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        cookie = None
        try:
            envelope = ET.fromstring(self.rfile.read(int(self.headers.get("Content-Length", 0))))
            operation = next(iter(child(envelope, "Body")))
            name = local(operation.tag)
            if name == "login":
                cookie = self.login(operation)
                body = '<sessionResponse>%s</sessionResponse>' % status(True)
            else:
                if self.session() not in sessions:
                    raise Fault("Your connection has timed out. Please log in again.")
                body = getattr(self, "op_" + name)(operation)
            self.reply(200, '<%sResponse xmlns="%s">%s</%sResponse>' % (name, MESSAGES, body, name), cookie)
        except (Fault, ET.ParseError, StopIteration, TypeError, AttributeError, KeyError) as error:
            self.reply(500, '<soapenv:Fault><faultcode>soapenv:Server.userException</faultcode>'
                            '<faultstring>%s</faultstring></soapenv:Fault>' % escape(str(error) or "Bad request"))

    def session(self):
        for part in (self.headers.get("Cookie") or "").split(";"):
            key, _, value = part.strip().partition("=")
            if key == "JSESSIONID":
                return value
        return None

    def login(self, operation):
        passport = child(operation, "passport")
        role = child(passport, "role")
        given = [text(passport, f) for f in ("account", "email", "password")]
        if given + [role.get("internalId") if role is not None else None] != self.server.passport:
            raise Fault("Invalid login attempt.")
        session = secrets.token_hex(16)
        sessions.add(session)
        return session

    def op_add(self, operation):
        record = child(operation, "record")
        kind = local(record.get("{%s}type" % XSI))
        children = [c for c in record if local(c.tag) != "mediaTypeName"]
        if kind == "File":
            file_name = text(record, "name") or ""
            folder = folder_id(record)
            if any(k == kind and text(c, "name") == file_name and folder_id(c) == folder
                   for k, c, _ in records.values()):
                return '<writeResponse>%s</writeResponse>' % status(
                    False, "A file named %s is already in this folder." % file_name, "FILE_ALREADY_EXISTS")
            extension = file_name.rsplit(".", 1)[-1].lower() if "." in file_name else ""
            media = ET.Element("{%s}mediaTypeName" % KINDS[kind][0])
            media.text = MEDIA_TYPES.get(extension, "Other Binary File")
            children.insert(1, media)
        internal_id = str(next(ids))
        records[internal_id] = (kind, children, datetime.now(timezone.utc))
        return '<writeResponse>%s%s</writeResponse>' % (status(True), base_ref(internal_id, kind))

    def op_search(self, operation):
        search_record = child(operation, "searchRecord")
        search = local(search_record.get("{%s}type" % XSI))
        since = modified_since(search_record)
        found = [i for i, (kind, _, added) in records.items()
                 if KINDS[kind][1] == search and (since is None or added >= since)]
        return ('<platformCore:searchResult>%s<platformCore:totalRecords>%d</platformCore:totalRecords>'
                '<platformCore:recordList>%s</platformCore:recordList></platformCore:searchResult>'
                % (status(True), len(found), "".join(record_xml("platformCore:record", i) for i in found)))

    def op_get(self, operation):
        internal_id = child(operation, "baseRef").get("internalId")
        if internal_id not in records:
            return '<readResponse>%s</readResponse>' % status(False, "No record with internalId %s" % internal_id)
        return '<readResponse>%s%s</readResponse>' % (status(True), record_xml("record", internal_id))

    def op_delete(self, operation):
        internal_id = child(operation, "baseRef").get("internalId")
        if internal_id not in records:
            return '<writeResponse>%s</writeResponse>' % status(False, "No record with internalId %s" % internal_id)
        kind, _, _ = records.pop(internal_id)
        return '<writeResponse>%s%s</writeResponse>' % (status(True), base_ref(internal_id, kind))

    def reply(self, code, body, cookie=None):
        data = ('<?xml version="1.0" encoding="utf-8"?><soapenv:Envelope xmlns:soapenv="%s" xmlns:xsi="%s" '
                'xmlns:platformCore="%s"><soapenv:Body>%s</soapenv:Body></soapenv:Envelope>'
                % (SOAP, XSI, CORE, body)).encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        if cookie:
            self.send_header("Set-Cookie", "JSESSIONID=%s; Path=/" % cookie)
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


def main():
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    server.passport = sys.argv[2:6]
    print("listening on %d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
