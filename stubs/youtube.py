"""Stand-in for YouTube, which can't be had here: serves the videos of a folder as YouTube's watch
pages carried them, and their stream files.

    python3 stubs/youtube.py PORT FOLDER

FOLDER holds a folder per video id, with title.txt and stream files named WIDTHxHEIGHT.ext.
Bound to 127.0.0.1; it takes requests in proxy form, so point http_proxy at it."""
import json
import os
import sys
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

MIME_TYPES = {".mp4": "video/mp4", ".flv": "video/x-flv", ".3gp": "video/3gpp", ".webm": "video/webm"}


def escape_html(text):
    for plain, entity in (("&", "&amp;"), ("'", "&#39;"), ('"', "&quot;"), ("<", "&lt;"), (">", "&gt;")):
        text = text.replace(plain, entity)
    return text


def streams(folder):
    """The stream files of a video folder, largest picture first."""
    found = []
    for name in os.listdir(folder):
        size, ext = os.path.splitext(name)
        width, _, height = size.partition("x")
        if ext in MIME_TYPES and width.isdigit() and height.isdigit():
            found.append((int(width) * int(height), name, size, MIME_TYPES[ext]))
    return sorted(found, reverse=True)


class Handler(BaseHTTPRequestHandler):
    def do_HEAD(self):
        self.answer(with_body=False)

    def do_GET(self):
        self.answer(with_body=True)

    def answer(self, with_body):
        url = urllib.parse.urlsplit(self.path)
        query = urllib.parse.parse_qs(url.query)
        video_id = query.get("v", [""])[0]
        folder = os.path.join(self.server.videos, os.path.basename(video_id))
        if not video_id or not os.path.isdir(folder):
            return self.send_error(404)
        if url.path == "/watch":
            body, mime = self.page(video_id, folder), "text/html; charset=utf-8"
        elif url.path == "/videoplayback":
            name = os.path.basename(query.get("file", [""])[0])
            path = os.path.join(folder, name)
            if not name or not os.path.isfile(path):
                return self.send_error(404)
            with open(path, "rb") as f:
                body = f.read()
            mime = MIME_TYPES.get(os.path.splitext(name)[1], "application/octet-stream")
        else:
            return self.send_error(404)
        self.send_response(200)
        self.send_header("Content-Type", mime)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        if with_body:
            self.wfile.write(body)

    def page(self, video_id, folder):
        with open(os.path.join(folder, "title.txt"), encoding="utf-8") as f:
            title = f.read().strip()
        forms = []
        for _, name, size, mime in streams(folder):
            stream_url = "http://www.youtube.com/videoplayback?" + urllib.parse.urlencode({"v": video_id, "file": name})
            forms.append(urllib.parse.urlencode({"url": stream_url, "type": mime, "size": size}))
        # The page of a video that can't be played (no stream files) carries no stream map.
        args = '"url_encoded_fmt_stream_map": ' + json.dumps(",".join(forms)).replace("&", "\\u0026") if forms else ""
        return ('<!DOCTYPE html>\n<html><head>\n<meta name="title" content="%s">\n</head><body>\n'
                '<script>var ytplayer = {"config": {"args": {%s}}};'
                '</script>\n</body></html>\n' % (escape_html(title), args)).encode("utf-8")


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    server.videos = sys.argv[2]
    server.serve_forever()
