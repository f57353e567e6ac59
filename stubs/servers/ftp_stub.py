#!/usr/bin/python3
# Stand-in for the dictionary-sharing FTP servers SelbeVia uploads to and lists (DdictSend,
# FormDownloadIct), on 127.0.0.1 only, built on Debian's python3-pyftpdlib. Every login is let
# in to the one folder ROOT with full rights; an upload into a folder that does not exist yet
# creates it first.
#   ftp_stub.py ROOT PORT
import os, sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

root, port = os.path.abspath(sys.argv[1]), int(sys.argv[2])

class AnyLogin(DummyAuthorizer):
    def validate_authentication(self, username, password, handler):
        pass
    def get_home_dir(self, username):
        return root
    def has_perm(self, username, perm, path=None):
        return True
    def get_perms(self, username):
        return 'elradfmwMT'
    def get_msg_login(self, username):
        return 'welcome'
    def get_msg_quit(self, username):
        return 'bye'

class Handler(FTPHandler):
    authorizer = AnyLogin()
    def ftp_STOR(self, file, mode='w'):
        os.makedirs(os.path.dirname(file), exist_ok=True)
        return FTPHandler.ftp_STOR(self, file, mode)

os.makedirs(root, exist_ok=True)
FTPServer(('127.0.0.1', port), Handler).serve_forever()
