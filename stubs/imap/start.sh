#!/usr/bin/env bash
# Stand-in for Gmail's IMAP server: Debian's dovecot-imapd, on 127.0.0.1:993 (IMAP over SSL with a
# self-signed certificate), holding the mailbox that MailHelper logs into, with INBOX and
# "[Gmail]/Sent Mail". Everything lives in DIR (made anew); mail dropped into
# DIR/home/Maildir/new or "DIR/home/Maildir/[Gmail]/Sent Mail/new" is seen at once.
# Usage: start.sh DIR [USER [PASSWORD]]    Stop: dovecot -c DIR/dovecot.conf stop
set -euo pipefail
dir=$(realpath -m "$1")
user=${2:-mailbox.user@example.com}
password=${3:-YOUR_MAIL_PASSWORD}

rm -rf "$dir"
mkdir -p "$dir/run" "$dir/state" "$dir/home/Maildir/"{cur,new,tmp} "$dir/home/Maildir/[Gmail]/Sent Mail/"{cur,new,tmp}
chown -R nobody:nogroup "$dir/home"
openssl req -x509 -newkey rsa:2048 -nodes -days 30 -subj "/CN=localhost" \
  -keyout "$dir/key.pem" -out "$dir/cert.pem" 2>/dev/null
printf '%s:{PLAIN}%s\n' "$user" "$password" > "$dir/passwd"
cat > "$dir/dovecot.conf" <<CONF
base_dir = $dir/run
state_dir = $dir/state
log_path = $dir/dovecot.log
listen = 127.0.0.1
protocols = imap
ssl = required
ssl_cert = <$dir/cert.pem
ssl_key = <$dir/key.pem
auth_mechanisms = plain login
service imap-login {
  inet_listener imap {
    port = 0
  }
  inet_listener imaps {
    port = 993
    ssl = yes
  }
}
passdb {
  driver = passwd-file
  args = $dir/passwd
}
userdb {
  driver = static
  args = uid=nobody gid=nogroup home=$dir/home
}
mail_location = maildir:~/Maildir:LAYOUT=fs
namespace inbox {
  inbox = yes
  separator = /
}
CONF
dovecot -c "$dir/dovecot.conf"
for _ in $(seq 50); do
  (exec 3<>/dev/tcp/127.0.0.1/993) 2>/dev/null && exit 0
  sleep 0.1
done
echo "dovecot did not start; see $dir/dovecot.log" >&2
exit 1
