#!/usr/bin/env bash
# Starts Debian's OpenSSH sshd on 127.0.0.1:22 with internal-sftp and the test user, runs the
# command given as arguments, stops sshd and exits with the command's status. Run as root.
set -u
user=landenex-test
pass=landenex-test-pw
dir=$(mktemp -d)
id "$user" >/dev/null 2>&1 || useradd -m "$user"
echo "$user:$pass" | chpasswd
mkdir -p /run/sshd
ssh-keygen -q -t ed25519 -N '' -f "$dir/host_key"
cat > "$dir/sshd_config" <<CONF
ListenAddress 127.0.0.1:22
HostKey $dir/host_key
PidFile $dir/sshd.pid
PasswordAuthentication yes
KbdInteractiveAuthentication no
UsePAM no
AllowUsers $user
Subsystem sftp internal-sftp
CONF
/usr/sbin/sshd -f "$dir/sshd_config" || exit 1
"$@"
status=$?
kill "$(cat "$dir/sshd.pid")"
rm -rf "$dir"
exit $status
