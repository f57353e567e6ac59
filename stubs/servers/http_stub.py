#!/usr/bin/python3
# Stand-in for the web servers SelbeVia reaches, run on 127.0.0.1 as the HTTP proxy that Mono's
# WebClient uses (http_proxy). A file request is served from ROOT, the FTP stand-in's folder:
# "/files/PATH" is ROOT/PATH when it exists, else the newest file of that name under ROOT (so
# the share list uploaded by FTP is the one downloaded). "/translate_t?...&text=T" answers in the
# page form GoogleTranslate parses, translating T with the dictionary file DICT
# ("original|translation" lines, case ignored); an unknown text gets a page without a result.
#   http_stub.py ROOT PORT DICT
import html, os, sys, urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

root, port, dictionary = os.path.abspath(sys.argv[1]), int(sys.argv[2]), sys.argv[3]

def translate(text):
    with open(dictionary, encoding='utf-8-sig') as f:
        for line in f:
            original, _, translation = line.rstrip('\r\n').partition('|')
            if original and original.lower() == text.lower():
                return translation
    return None

def find(path):
    if path.startswith('/files/'):
        name = os.path.normpath(os.path.join(root, path[len('/files/'):]))
        if name.startswith(root) and os.path.isfile(name):
            return name
    found = [os.path.join(folder, os.path.basename(path)) for folder, _, names in os.walk(root)
             if os.path.basename(path) in names]
    return max(found, key=os.path.getmtime) if found else None

class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        path = urllib.parse.unquote(url.path)
        if path.endswith('/translate_t'):
            text = urllib.parse.parse_qs(url.query).get('text', [''])[0]
            result = translate(text)
            body = '<html><body>%s</body></html>' % (
                '<input type=hidden name=gtrans value="%s"><div id=sug_exp>' % html.escape(result) if result else 'no result')
            self.reply(body.encode('utf-8'), 'text/html; charset=utf-8')
            return
        name = find(path)
        if name is None:
            self.send_error(404)
            return
        with open(name, 'rb') as f:
            self.reply(f.read(), 'application/octet-stream')

    def reply(self, body, kind):
        self.send_response(200)
        self.send_header('Content-Type', kind)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

ThreadingHTTPServer(('127.0.0.1', port), Handler).serve_forever()
