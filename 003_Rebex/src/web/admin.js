// The web admin page's script: each form calls a route of the admin's controllers. Every request sends back the
// antiforgery token of the XSRF-TOKEN cookie in the X-XSRF-TOKEN header, as the API requires.
'use strict';

const $ = id => document.getElementById(id);

function cookie(name) {
	const found = document.cookie.split('; ').find(c => c.startsWith(name + '='));
	return found ? decodeURIComponent(found.substring(name.length + 1)) : null;
}

class ApiError extends Error {
	constructor(status, data) {
		super(messages(data).join('\n') || ('HTTP ' + status));
		this.status = status;
	}
}

// The messages of a refused request: the model state's messages ({field: [messages]}, or a problem's errors).
function messages(data) {
	if (data == null) return [];
	if (typeof data === 'string') return [data];
	if (Array.isArray(data)) return data.flatMap(messages);
	if (data.errors) return messages(data.errors);
	return Object.values(data).flatMap(messages);
}

async function api(method, path, body) {
	const headers = {};
	const token = cookie('XSRF-TOKEN');
	if (token) headers['X-XSRF-TOKEN'] = token;
	if (body !== undefined) headers['Content-Type'] = 'application/json';
	const response = await fetch(path, { method, headers, body: body === undefined ? undefined : JSON.stringify(body), credentials: 'same-origin' });
	const text = await response.text();
	const data = text && (response.headers.get('Content-Type') || '').includes('json') ? JSON.parse(text) : (text || null);
	if (!response.ok) throw new ApiError(response.status, data);
	return data;
}

// Runs an action and shows its error (or clears it) in the given element.
async function guarded(errorId, action) {
	$(errorId).textContent = '';
	try {
		await action();
	} catch (e) {
		$(errorId).textContent = e.message;
		if (e.status === 401) showSignIn();
	}
}

function show(id, data) {
	$(id).textContent = JSON.stringify(data, null, 2);
}

// Sign in and out.

function showSignIn() {
	$('admin').classList.add('hidden');
	$('signin').classList.remove('hidden');
}

async function showAdmin(user) {
	$('current-user').textContent = user.username;
	$('signin').classList.add('hidden');
	$('admin').classList.remove('hidden');
	await Promise.all([guarded('status-error', loadStatus), guarded('license-error', loadLicense), guarded('users-error', loadUsers), guarded('config-error', loadConfig)]);
}

$('signin').addEventListener('submit', e => {
	e.preventDefault();
	const form = e.target;
	guarded('signin-error', async () => {
		const user = await api('POST', 'Auth/Login', { username: form.username.value, password: form.password.value });
		form.password.value = '';
		await showAdmin(user);
	});
});

$('signout').addEventListener('click', () => guarded('users-error', async () => {
	await api('POST', 'Auth/Logout');
	// A new antiforgery token for the anonymous visitor.
	await api('GET', 'Auth/CurrentUser');
	showSignIn();
}));

// Status and licence.

async function loadStatus() {
	$('status').textContent = '';
	show('status', { status: await api('GET', 'Api/GetStatus'), details: await api('GET', 'Api/GetStatusDetails') });
}

async function loadLicense() {
	show('license', await api('GET', 'License/Get'));
}

$('status-load').addEventListener('click', () => { guarded('status-error', loadStatus); guarded('license-error', loadLicense); });

// Users.

let editing = null; // the model of the user being edited (GetUser), or null when adding

async function loadUsers() {
	const model = await api('GET', 'Api/GetUsers');
	const body = $('users').tBodies[0];
	body.replaceChildren();
	for (const u of model.users) {
		const row = body.insertRow();
		for (const text of [u.username, u.rootPath || '', u.isAdmin ? 'yes' : '', u.isPasswordAuthLocal ? 'yes' : '', u.isPublicKeyAuth ? 'yes' : '', u.isLocked ? (u.lockedUntil || 'locked') : ''])
			row.insertCell().textContent = text;
		const actions = row.insertCell();
		button(actions, 'Edit', () => guarded('user-error', () => editUser(u.username)));
		button(actions, 'Remove', () => guarded('users-error', async () => {
			if (!confirm('Remove user ' + u.username + '?')) return;
			await api('DELETE', 'Api/RemoveUser?username=' + encodeURIComponent(u.username));
			await loadUsers();
		}));
		if (u.isLocked)
			button(actions, 'Unlock', () => guarded('users-error', async () => {
				await api('POST', 'Api/UnlockUser', u.username);
				await loadUsers();
			}));
	}
}

function button(parent, text, onClick) {
	const b = document.createElement('button');
	b.type = 'button';
	b.textContent = text;
	b.addEventListener('click', onClick);
	parent.append(b, ' ');
}

function newUser() {
	editing = null;
	const form = $('user');
	form.reset();
	form.username.readOnly = false;
	$('user-title').textContent = 'Add a user';
	$('user-error').textContent = '';
	showKeys([]);
}

async function editUser(username) {
	const user = await api('GET', 'Api/GetUser?username=' + encodeURIComponent(username));
	newUser();
	editing = user;
	const form = $('user');
	$('user-title').textContent = 'Edit user ' + user.username;
	form.username.value = user.username;
	form.username.readOnly = true;
	form.passwordSet.checked = user.passwordSet;
	const root = user.paths.find(p => p.virtualPath === '/');
	form.root.value = root ? root.physicalPath : '';
	form.webadmin.checked = user.roles.includes('webadmin');
	form.publicKeyAuth.checked = user.publicKeyAuth !== 0;
	showKeys(user.publicKeys);
}

let keys = [];

function showKeys(list) {
	keys = list.slice();
	const ul = $('user-keys');
	ul.replaceChildren();
	keys.forEach((k, i) => {
		const li = document.createElement('li');
		li.textContent = k.algorithm + ' ' + k.size + ' ' + k.fingerprint + ' ' + (k.comment || '') + ' ';
		button(li, 'Remove key', () => { keys.splice(i, 1); showKeys(keys); });
		ul.append(li);
	});
}

$('user-new').addEventListener('click', newUser);

$('user').addEventListener('submit', e => {
	e.preventDefault();
	const form = e.target;
	guarded('user-error', async () => {
		// An edit keeps what this form does not show (other folders, shell, Windows account) from the user's model.
		const user = Object.assign({ paths: [], roles: [], shell: {}, passwordAuth: 0, publicKeyAuth: 0 }, editing || {});
		user.username = form.username.value;
		user.passwordSet = form.passwordSet.checked;
		user.password = form.password.value || null;
		user.passwordAuth = form.passwordSet.checked ? (user.passwordAuth || 1) : 0;
		user.publicKeyAuth = form.publicKeyAuth.checked ? (user.publicKeyAuth || 1) : 0;
		user.publicKeys = keys;
		user.paths = user.paths.filter(p => p.virtualPath !== '/');
		if (form.root.value)
			user.paths.unshift({ virtualPath: '/', physicalPath: form.root.value, fileAccess: -1 });
		user.roles = user.roles.filter(r => r !== 'webadmin');
		if (form.webadmin.checked)
			user.roles.push('webadmin');
		await api('POST', editing ? 'Api/EditUser' : 'Api/AddUser', user);
		newUser();
		await loadUsers();
	});
});

// Keys.

let parsedKey = null;

$('key').addEventListener('submit', e => {
	e.preventDefault();
	parsedKey = null;
	$('key-add').disabled = true;
	$('key-info').textContent = '';
	guarded('key-error', async () => {
		parsedKey = await api('POST', 'Api/ParsePublicKey', e.target.key.value);
		show('key-info', parsedKey);
		$('key-add').disabled = false;
	});
});

$('key-add').addEventListener('click', () => {
	showKeys(keys.concat([parsedKey]));
	$('user').publicKeyAuth.checked = true;
});

// The configuration file.

async function loadConfig() {
	const yaml = await api('GET', 'Api/GetConfigYaml');
	$('config').yaml.value = yaml || '';
	$('config-message').textContent = yaml == null ? 'The server has no configuration file.' : '';
}

$('config-load').addEventListener('click', () => guarded('config-error', loadConfig));

$('config').addEventListener('submit', e => {
	e.preventDefault();
	guarded('config-error', async () => {
		await api('POST', 'Api/SaveConfigYaml', e.target.yaml.value);
		$('config-message').textContent = 'Saved.';
	});
});

$('config-reset').addEventListener('click', () => guarded('config-error', async () => {
	// Without overwrite, an existing file is kept.
	const overwrite = $('config').overwrite.checked, hadFile = await api('GET', 'Api/GetConfigYaml') != null;
	const error = await api('POST', 'Api/ResetConfiguration', overwrite);
	if (error) throw new Error(error);
	await loadConfig();
	$('config-message').textContent = overwrite || !hadFile ? 'Reset to the default.' : 'The file exists and is kept (tick overwrite to replace it).';
}));

// Logs.

$('logs').addEventListener('submit', e => {
	e.preventDefault();
	const logType = e.target.logType.value;
	$('log-files').replaceChildren();
	$('log').textContent = '';
	guarded('logs-error', async () => {
		const overview = await api('GET', 'Api/GetLogOverview?logType=' + logType);
		$('log-directory').textContent = overview ? overview.directory : 'This log is not configured.';
		for (const f of overview ? overview.files : []) {
			const li = document.createElement('li');
			button(li, f.file, () => guarded('logs-error', async () => {
				$('log').textContent = await api('GET', 'Api/GetLog?logType=' + logType + '&filename=' + encodeURIComponent(f.file));
			}));
			li.append(f.timestamp);
			$('log-files').append(li);
		}
	});
});

// At start: the current user (an anonymous answer also sets the antiforgery cookie).
guarded('signin-error', async () => {
	const user = await api('GET', 'Auth/CurrentUser');
	if (user) await showAdmin(user);
});
