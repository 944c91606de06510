import http.client, os, sqlite3, subprocess, tempfile
import pytest

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))


class Site:
    """The page as ./start serves it, with the stand-ins' database file and mail folder."""

    def __init__(self, run):
        self.run = run

    def request(self, method, path, body=None, headers={}):
        con = http.client.HTTPConnection('127.0.0.1', 8080, timeout=120)
        con.request(method, path, body, headers)
        answer = con.getresponse()
        return answer.status, answer, answer.read().decode()

    def db(self, sql, *values):
        with sqlite3.connect(os.path.join(self.run, 'hospital.db')) as con:
            return con.execute(sql, values).fetchall()

    def mails(self):
        folder = os.path.join(self.run, 'mail', 'new')
        return [open(os.path.join(folder, name)).read() for name in os.listdir(folder)]


@pytest.fixture(scope='session')
def site():
    run = tempfile.mkdtemp()
    start = subprocess.Popen(['bash', os.path.join(ROOT, 'start'), run], stdout=subprocess.PIPE, text=True)
    line = start.stdout.readline()
    assert line.startswith('http://127.0.0.1:8080/sucess_outdoor.aspx'), line
    yield Site(run)
    start.terminate()
    start.wait()
