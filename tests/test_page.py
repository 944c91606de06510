import email, os, re
import pytest
from conftest import ROOT


def booking(site, pid, hid, currency, fee, account=None):
    """A hospital hid, its doctor's fee and an outdoor booking pid (status 1); an account in currency if given."""
    site.db('insert into administrator values (?, ?)', hid, currency)
    site.db('insert into doctorfees values (?, ?, ?)', pid, hid, fee)
    site.db('insert into patientoutd values (?, ?, ?, 1)', pid, hid, pid)
    if account:
        site.db('insert into %s values (?, ?, 0)' % account, hid, currency)


def balances(site, hid):
    return [site.db('select balance from %s where hid = ?' % table, hid) for table in ('DIRECT_account', 'main_account')]


def test_view_shows_header_success_text_link_and_footer(site):
    status, _, body = site.request('GET', '/sucess_outdoor.aspx?a=0&status=1')
    text = open(os.path.join(ROOT, 'src', 'sucess_outdoor.aspx.txt')).read()
    pieces = ['<h1>Clinic Portal</h1>', text[:1296], '>Click Here</a>', text[1296:], '<div id="footer">']
    found = [body.find(piece) for piece in pieces]
    assert status == 200
    assert re.search(r'<title>\s*Success OutDoor\s*</title>', body)
    assert -1 not in found and found == sorted(found)


def test_click_here_goes_on_to_the_bill(site):
    _, answer, body = site.request('GET', '/sucess_outdoor.aspx?a=0&status=1')
    form = dict(re.findall(r'name="(__\w+)" id="\w+" value="([^"]*)"', body))
    form.update(__EVENTTARGET='LinkButton1', __EVENTARGUMENT='')
    post = '&'.join('%s=%s' % (k, re.sub(r'[^\w.~-]', lambda m: '%%%02X' % ord(m.group()), v)) for k, v in form.items())
    status, answer, _ = site.request('POST', '/sucess_outdoor.aspx?a=0&status=1', post, {
        'Content-Type': 'application/x-www-form-urlencoded',
        'Cookie': answer.getheader('Set-Cookie').split(';')[0]})
    assert status == 302
    assert answer.getheader('Location') == '/Admin_outbill.aspx'


@pytest.mark.parametrize('status, account, credited', [('1', 'DIRECT_account', 0), ('2', 'main_account', 1)])
def test_payment_is_credited_to_its_account(site, status, account, credited):
    pid = hid = 10 + int(status)
    booking(site, pid, hid, 'USD', 500, account)
    assert site.request('GET', '/sucess_outdoor.aspx?a=%d&status=%s' % (pid, status))[0] == 200
    assert site.db('select status from patientoutd where pid = ?', pid) == [(0,)]
    assert balances(site, hid)[credited] == [(500.0,)]
    assert site.db('select * from pay_trouble_see where payment_cause = ?', str(pid)) == []


def test_refused_account_entry_rolls_back_and_mails_the_admin(site):
    booking(site, 20, 20, 'EUR', 250.5)
    site.db("insert into DIRECT_account values (20, 'USD', 0)")
    assert site.request('GET', '/sucess_outdoor.aspx?a=20&status=1')[0] == 200
    assert site.db('select status from patientoutd where pid = 20') == [(1,)]
    assert balances(site, 20) == [[(0.0,)], []]
    assert site.db('select hid from pay_trouble_see where payment_cause = ?', '20') == [(20,)]
    [mail] = [email.message_from_string(m) for m in site.mails()]
    assert (mail['From'], mail['To'], mail['Subject']) == (
        'info@clinicportal.example', 'hospitaladmin@clinicportal.example', 'bill account problem')
    assert re.search(r"Hospital ID:'20'.*bill amount: '250\.5'.*Currency:'EUR'", mail.get_payload())


def test_mistakes_write_nothing_or_roll_back(site):
    assert site.request('GET', '/sucess_outdoor.aspx?a=99&status=1')[0] == 200
    assert site.db('select * from pay_trouble_see where payment_cause = ?', '99') == []
    booking(site, 30, 30, 'USD', 500, 'DIRECT_account')
    assert site.request('GET', '/sucess_outdoor.aspx?a=30')[0] == 200
    assert site.db('select status from patientoutd where pid = 30') == [(1,)]
    assert balances(site, 30) == [[(0.0,)], []]
    assert site.db('select hid from pay_trouble_see where payment_cause = ?', '30') == [(30,)]
