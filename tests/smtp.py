# Mail server for tests/run (see README): aiosmtpd on localhost:587, STARTTLS and login required.
# Arg: a folder with cert c and key k; mail lands in its maildir mail.
import ssl, sys, time
from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import AuthResult

d = sys.argv[1]
tls = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
tls.minimum_version = ssl.TLSVersion.TLSv1
tls.set_ciphers("DEFAULT@SECLEVEL=0")
tls.load_cert_chain(d + "/c", d + "/k")
login = lambda *args: AuthResult(success=True)
Controller(Mailbox(d + "/mail"), "localhost", 587, tls_context=tls, authenticator=login, auth_required=True).start()
time.sleep(1e9)
